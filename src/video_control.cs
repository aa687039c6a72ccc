/*
 * Runs the reward panel for watching video ads. CheckForVideo polls twice a second, clamps the
 * shared video limit and switches between the available and unavailable groups based on
 * connectivity, the view count and ad readiness. Update waits for vungle_step 2 with the
 * ad-started flag. SelectPrize then advances the step to 3, rolls the prize kind and counts the
 * view. AwardPrize grants an item, gold or money, updates the display and tracking, and sets the
 * step to 4.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Video_control : MonoBehaviour {

	public GameObject video_ad_panel;
	public GameObject group_ON;
	public GameObject group_OFF;
	public int random_selected_item;
	
	
	public int equip_select;
	public UISprite equip_sprite;
	public UISprite currency_sprite;
	public UILabel amount_label;
	public int amount_reward;
	public GameObject equip_sprite_obj;
	public GameObject currency_sprite_obj;
	
	public UILabel no_video_descrip;
	private int memory;
	private int memory_money;
	private string reachability;
	public int videos_amount;
	
	public virtual void Start () {
		    InvokeRepeating("CheckForVideo", 0.1f, 0.5f);
	}


	
	public virtual void CheckForVideo (){
		// The shared limit is clamped to 2 through 5 in place; players with payrank 0 get two
		// more, so their limit ranges from 4 to 7.
		if (TagMan.videos_amount < 2){
			TagMan.videos_amount = 2;
		}
		if (TagMan.videos_amount > 5){
			TagMan.videos_amount = 5;
		}


		if (Stuff.payrank == 0){
			videos_amount = TagMan.videos_amount + 2;
		}
		else {
			videos_amount = TagMan.videos_amount;
		}
		
		// Concatenation turns the reachability enum into its name for comparison with
		// "NotReachable".
		reachability = string.Empty + Application.internetReachability;

		
		if (reachability == "NotReachable"){
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET");
			}
			else {
			// Once ad_view_count reaches the limit, the unavailable group shows even when an ad is
			// ready.
			if (Stuff.ad_view_count < (videos_amount)){
				if (Stuff.is_videoAd_ready){
			    	group_ON.SetActive(true);
			    	group_OFF.SetActive(false);
			    }
			    else {
			    	group_ON.SetActive(false);
			    	group_OFF.SetActive(true);
			    	no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
			    }
			}
			else {
				group_ON.SetActive(false);
			    group_OFF.SetActive(true);
			    no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
			}
			}
	}
	
	public virtual void Update () {
		// Clearing video_ad_started first keeps SelectPrize from running again on the next frame.
		if (Stuff.vungle_step == 2 && (Stuff.video_ad_started)){
			Stuff.video_ad_started = false;
			SelectPrize();
		}
	}
	
	public virtual void SelectPrize (){
		Stuff.vungle_step = 3;
		
		// The exclusive upper bound grows with session views. With 0 views the roll is 0 or 1
		// (item or gold), with 1 view it is 0 to 3, and with 3 views it is 0 to 7; every value of
		// 2 or more awards money.
		random_selected_item = UnityEngine.Random.Range(0,2 + (Stuff.session_video_views)*2);


		Stuff.ad_view_count++;
		Stuff.session_video_views++;
		// session_video_views counts 0, 1, 2, 3 and wraps to 0 after the fourth view.
		if (Stuff.session_video_views > 3){
				Stuff.session_video_views = 0;
		}
		
		AwardPrize();
	}
	
	public virtual void AwardPrize (){
		if (random_selected_item == 0){
			// Rerolls until the item differs from the last one awarded, so the same item never
			// comes twice in a row.
			while (true){
			equip_select = UnityEngine.Random.Range(0,10);
			if (equip_select != Stuff.last_equip_select){
				break;
			}
			}
			Stuff.last_equip_select = equip_select;
			
			equip_sprite_obj.SetActive(true);
			currency_sprite_obj.SetActive(false);
			
			amount_label.text = string.Empty;
			
			// Each case adds one to a count slot and sets its companion slot, 20 places higher, to
			// the count times the companion's own index; e.g. equip[3] going to 2 sets equip[23]
			// to 46.
			switch (equip_select) {
			case 0:
				
				Stuff.equip[3] = Stuff.equip[3] + 1;
				Stuff.equip[23] = Stuff.equip[3] * 23;
				equip_sprite.spriteName = "equ1";
				equip_sprite_obj.transform.localScale = new Vector2(220,200);
				break;
			case 1:
				
				Stuff.equip[4] = Stuff.equip[4] + 1;
				Stuff.equip[24] = Stuff.equip[4] * 24;
				equip_sprite.spriteName = "equ2";
				equip_sprite_obj.transform.localScale = new Vector2(210,200);
				break;
			case 2:
				
				Stuff.equip[5] = Stuff.equip[5] + 1;
				Stuff.equip[25] = Stuff.equip[5] * 25;
				equip_sprite.spriteName = "equ3";
				equip_sprite_obj.transform.localScale = new Vector2(240,181);
				break;
			case 3:
				
				Stuff.equip[6] = Stuff.equip[6] + 1;
				Stuff.equip[26] = Stuff.equip[6] * 26;
				equip_sprite.spriteName = "equ4";
				equip_sprite_obj.transform.localScale = new Vector2(240,172);
				break;
			case 4:
				
				Stuff.equip[15] = Stuff.equip[15] + 1;
				Stuff.equip[35] = Stuff.equip[15] * 35;
				equip_sprite.spriteName = "pow1";
				equip_sprite_obj.transform.localScale = new Vector2(188,215);
				break;
			case 5:
				
				Stuff.equip[16] = Stuff.equip[16] + 1;
				Stuff.equip[36] = Stuff.equip[16] * 36;
				equip_sprite.spriteName = "pow2";
				equip_sprite_obj.transform.localScale = new Vector2(250,203);
				break;
			case 6:
				
				Stuff.equip[17] = Stuff.equip[17] + 1;
				Stuff.equip[37] = Stuff.equip[17] * 37;
				equip_sprite.spriteName = "pow3";
				equip_sprite_obj.transform.localScale = new Vector2(240,195);
				break;
			case 7:
				
				Stuff.equip[18] = Stuff.equip[18] + 1;
				Stuff.equip[38] = Stuff.equip[18] * 38;
				equip_sprite.spriteName = "pow4";
				equip_sprite_obj.transform.localScale = new Vector2(245,211);
				break;
			case 8:
				
				Stuff.equip[19] = Stuff.equip[19] + 1;
				Stuff.equip[39] = Stuff.equip[19] * 39;
				equip_sprite.spriteName = "pow5";
				equip_sprite_obj.transform.localScale = new Vector2(245,201);
				break;
			case 9:
				
				Stuff.equip[20] = Stuff.equip[20] + 1;
				Stuff.equip[40] = Stuff.equip[20] * 40;
				equip_sprite.spriteName = "pow6";
				equip_sprite_obj.transform.localScale = new Vector2(250,190);
				break;
			}
			// The event name is built from the sprite name the switch just set.
			Track.SingleEvent("VideoReward:Item:" + equip_sprite.spriteName);
		}
		else if(random_selected_item == 1){
			equip_sprite_obj.SetActive(false);
			currency_sprite_obj.SetActive(true);
			currency_sprite.spriteName = "gold_bars_icon_A";
			amount_reward = UnityEngine.Random.Range(1,3);
				
			if (amount_reward > 3){
				amount_reward = 2;
			}
			if (amount_reward < 1){
				amount_reward = 1;
			}


			// The old slot 7 value is saved first, because slot 10's new value is derived from it
			// after slot 7 is overwritten.
			memory = Stuff.mg_bin_array[7];
			Stuff.mg_player_array[11]= (Stuff.mg_bin_array[10] - ((1525+1238) * 1))/13 + amount_reward;
			Stuff.mg_bin_array[7]= ((Stuff.mg_bin_array[10] - ((1525+1238) * 1))/13 + amount_reward + (1029+428))*6;
			Stuff.mg_bin_array[10]= ((memory/6) - (1029+428) + amount_reward)*13 + ((1525+1238) * 1);
			

			amount_label.text = string.Empty + amount_reward;
			
			
			
			
			Track.Source("Gold",amount_reward,"Gold Reward","Video Ad");
			Track.SingleEvent("VideoReward:Gold");
		}
		else {
			equip_sprite_obj.SetActive(false);
			currency_sprite_obj.SetActive(true);
			currency_sprite.spriteName = "money_icon_A";
			// Money is ten times a random integer from 4 times the player level up to just under 8
			// times it, then clamped to 100–2000. E.g. level 5 gives 200 to 390, and level 0 gives
			// 0, which is raised to 100.
			amount_reward = 10*UnityEngine.Random.Range((Stuff.player_level * 4),(Stuff.player_level*8));
			if (amount_reward > 2000){
				amount_reward = 2000;
			}
			if (amount_reward < 100){
				amount_reward = 100;
			}




			// Saved before slot 4 is overwritten, since slot 5's new value depends on it.
			memory_money = Stuff.mg_bin_array[4];
			Stuff.mg_player_array[10]= (Stuff.mg_bin_array[5] - 15987)/7 + amount_reward;
			Stuff.mg_bin_array[4]= ((Stuff.mg_bin_array[5] - 15987)/7 + amount_reward + 1283)*9;
			Stuff.mg_bin_array[5]= ((memory_money/9) - 1283 + amount_reward)*7 + 15987;
			
			amount_label.text = string.Empty + amount_reward;
			
			Track.Source("Money",amount_reward,"Money Reward","Video Ad");
			Track.SingleEvent("VideoReward:Money");

		}
		
	
		video_ad_panel.transform.localPosition = new Vector3(100,-20,-45);
		
		this.audio.Play();
		
		// Step 4 follows the 3 set in SelectPrize, which keeps the state past the step 2 that
		// Update waits for.
		Stuff.vungle_step = 4;
	}
}
