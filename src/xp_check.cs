/*
 * Converts the stored XP total into a player level, progress within that level and the label and
 * slider display, refreshing every half second. CheckXP first rebuilds the XP value from an
 * equipment entry and sends a tracking event when the two disagree. It then walks fixed level
 * bands, writes Stuff.player_level and updates the widgets. On its first run only, it reports a
 * level-group analytics dimension.
 */
using UnityEngine;
using ex2D.Detail;

[System.Serializable]
public class xp_check : MonoBehaviour {

	public UILabel level;
	public UILabel xp_bar_label;
	public UISlider slider;
	/// <summary>
	/// Progress inside the current band, while xp_to_next_level holds that band's width; together
	/// they feed the label and slider.
	/// </summary>
	public float current_xp = 0.0f;
	public float xp_to_next_level = 0.0f;
	public UILabel total_xp;
	public GameObject max_star;
	/// <summary>
	/// Set on the first CheckXP call so the analytics dimension is sent once per component
	/// instance.
	/// </summary>
	public bool custom_dimension_set;

	public void Awake () {
		// Every child path below must exist; a null from Find makes the GetComponent call throw.
		level = transform.Find("Label_level").GetComponent(typeof(UILabel)) as UILabel;
		xp_bar_label = transform.Find("Progress_Bar/Label_xp_bar").GetComponent(typeof(UILabel)) as UILabel;
		slider = transform.Find("Progress_Bar").GetComponent(typeof(UISlider)) as UISlider;
		total_xp = transform.Find("Label_xp").GetComponent(typeof(UILabel)) as UILabel;


		// Runs once right away so the display is correct before the first repeat at 0.5 seconds.
		CheckXP();
		InvokeRepeating("CheckXP", 0.5f, 0.5f);
	}

	public void CheckXP()  {



		//check if the cheat counter is set to equal the xp total
		//if not, log as cheat
		if(Stuff.mg_player_array[0] != ((Stuff.equip[1]/3) - 1287))
		{
			// The XP value is forced to equip[1]/3 - 1287, e.g. 6000 gives 713, and is clamped at
			// 0 below.
			Stuff.mg_player_array[0] = ((Stuff.equip[1]/3) - 1287);
			
			if(Stuff.mg_player_array[0] < 0)
			{
				Stuff.mg_player_array[0] = 0;
			}



			// If the derived value is negative, the stored 0 still differs on the next check, so
			// this event repeats each interval.
			Track.SingleEvent("CheatTry:XP");
		}


		//based on the amount of xp we have
		//we will set the level
		//we will take the current amount of xp minus the total xp for that level so we can get the new xp

		if(Stuff.mg_player_array[0] < 500)
		{
			Stuff.player_level = 1;
			xp_to_next_level = 500;
			current_xp = Stuff.mg_player_array[0];
		}
		else if(Stuff.mg_player_array[0] >= 500 && Stuff.mg_player_array[0] < 2000)
		{
			Stuff.player_level = 2;
			xp_to_next_level = 1500;
			current_xp = Stuff.mg_player_array[0] - 500;
			
		}
		else if(Stuff.mg_player_array[0] >= 2000 && Stuff.mg_player_array[0] < 5000)
		{
			// Each band subtracts its lower bound, e.g. 3200 XP gives level 3, current 1200, and a
			// slider of 1200/3000 = 0.4.
			Stuff.player_level = 3;
			xp_to_next_level = 3000;
			current_xp = Stuff.mg_player_array[0] - 2000;
			
		}
		else if(Stuff.mg_player_array[0] >= 5000 && Stuff.mg_player_array[0] < 9000)
		{
			Stuff.player_level = 4;
			xp_to_next_level = 4000;
			current_xp = Stuff.mg_player_array[0] - 5000;
			
		}
		else if(Stuff.mg_player_array[0] >= 9000 && Stuff.mg_player_array[0] < 15000)
		{
			Stuff.player_level = 5;
			xp_to_next_level = 6000;
			current_xp = Stuff.mg_player_array[0] - 9000;
			
		}
		else if(Stuff.mg_player_array[0] >= 15000 && Stuff.mg_player_array[0] < 22000)
		{
			Stuff.player_level = 6;
			xp_to_next_level = 7000;
			current_xp = Stuff.mg_player_array[0] - 15000;
			
		}
		else if(Stuff.mg_player_array[0] >= 22000 && Stuff.mg_player_array[0] < 30800)
		{
			Stuff.player_level = 7;
			xp_to_next_level = 8800;
			current_xp = Stuff.mg_player_array[0] - 22000;
			
		}
		else if(Stuff.mg_player_array[0] >= 30800 && Stuff.mg_player_array[0] < 40000)
		{
			Stuff.player_level = 8;
			xp_to_next_level = 9200;
			current_xp = Stuff.mg_player_array[0] - 30800;
			
		}
		else if(Stuff.mg_player_array[0] >= 40000 && Stuff.mg_player_array[0] < 50000)
		{
			Stuff.player_level = 9;
			xp_to_next_level = 10000;
			current_xp = Stuff.mg_player_array[0] - 40000;
			
		}
		else if(Stuff.mg_player_array[0] >= 50000 && Stuff.mg_player_array[0] < 63000)
		{
			Stuff.player_level = 10;
			xp_to_next_level = 13000;
			current_xp = Stuff.mg_player_array[0] - 50000;
			
		}
		else if(Stuff.mg_player_array[0] >= 63000 && Stuff.mg_player_array[0] < 82000)
		{
			Stuff.player_level = 11;
			xp_to_next_level = 19000;
			current_xp = Stuff.mg_player_array[0] - 63000;
			
		}
		else if(Stuff.mg_player_array[0] >= 82000 && Stuff.mg_player_array[0] < 115000)
		{
			Stuff.player_level = 12;
			xp_to_next_level = 33000;
			current_xp = Stuff.mg_player_array[0] - 82000;
			
		}
		else if(Stuff.mg_player_array[0] >= 115000 && Stuff.mg_player_array[0] < 160000)
		{
			Stuff.player_level = 13;
			xp_to_next_level = 45000;
			current_xp = Stuff.mg_player_array[0] - 115000;
			
		}
		else if(Stuff.mg_player_array[0] >= 160000 && Stuff.mg_player_array[0] < 225000)
		{
			Stuff.player_level = 14;
			xp_to_next_level = 65000;
			current_xp = Stuff.mg_player_array[0] - 160000;
			
		}
		else if(Stuff.mg_player_array[0] >= 225000 && Stuff.mg_player_array[0] < 300000)
		{
			Stuff.player_level = 15;
			xp_to_next_level = 75000;
			current_xp = Stuff.mg_player_array[0] - 225000;
			
		}
		else if(Stuff.mg_player_array[0] >= 300000 && Stuff.mg_player_array[0] < 400000)
		{
			Stuff.player_level = 16;
			xp_to_next_level = 100000;
			current_xp = Stuff.mg_player_array[0] - 300000;
			
		}
		else if(Stuff.mg_player_array[0] >= 400000 && Stuff.mg_player_array[0] < 550000)
		{
			Stuff.player_level = 17;
			xp_to_next_level = 150000;
			current_xp = Stuff.mg_player_array[0] - 400000;
			
		}
		else if(Stuff.mg_player_array[0] >= 550000 && Stuff.mg_player_array[0] < 750000)
		{
			Stuff.player_level = 18;
			xp_to_next_level = 200000;
			current_xp = Stuff.mg_player_array[0] - 550000;
			
		}
		else if(Stuff.mg_player_array[0] >= 750000 && Stuff.mg_player_array[0] < 1000000)
		{
			Stuff.player_level = 19;
			xp_to_next_level = 250000;
			current_xp = Stuff.mg_player_array[0] - 750000;
			
		}

		else if(Stuff.mg_player_array[0] >= 1000000)
		{
			// Progress fields are not updated here, because the display below shows the total
			// instead.
			Stuff.player_level = 20;
		}
		
		
		level.text = "" + Stuff.player_level;
		
		if(Stuff.mg_player_array[0] >= 1000000)
		{
			// At the cap the label shows the raw total and the slider is emptied.
			xp_bar_label.text = "" + Stuff.mg_player_array[0] + " TOTAL";
			slider.sliderValue = (0);
		}
		else
		{
			xp_bar_label.text = "" + current_xp + " / " + xp_to_next_level;		
			// Float division; every band below the cap sets a nonzero width, so it cannot divide
			// by zero.
			slider.sliderValue = (current_xp / xp_to_next_level);		
		}


		if(!custom_dimension_set)
		{
			custom_dimension_set = true;

			// Player level was just set from the bands, so only 1 to 20 reach this switch, and a
			// later level-up within the session sends no new dimension.
			switch(Stuff.player_level)
			{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
				Track.SetDimension1("Level1-4");
				break;
			case 5:
			case 6:
			case 7:
			case 8:
				Track.SetDimension1("Level5-8");
				break;
			case 9:
			case 10:
			case 11:
			case 12:
				Track.SetDimension1("Level9-12");
				break;
			case 13:
			case 14:
			case 15:
			case 16:
				Track.SetDimension1("Level13-16");
				break;
			case 17:
			case 18:
			case 19:
			case 20:
			case 21:
			case 22:
				Track.SetDimension1("Level17-20");
				break;
			default:
				break;
			}
		}






	}
	
}
