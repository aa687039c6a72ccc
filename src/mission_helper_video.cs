/*
 * Shows one randomly chosen mission helper and lets the player unlock it by watching a video ad.
 * Start picks an index from 0 to 5 and polls CheckifActive every 0.4 seconds after a one-second
 * delay. SetMissionHelper turns the index into the shared Stuff.mission_helper key, the sprite and
 * the localized name. Helper_Clicked starts the ad or shows an error, and CheckifActive lights the
 * sprite, shows the name and spawns the star once the shared active flag is set.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class mission_helper_video : MonoBehaviour {

	public int item_select;
	public string item_name;
	public UISprite item_sprite;
	public GameObject item_sprite_obj;
	public UILabel watch_text;
	public bool star_shown;
	public GameObject star_prefab;
	

	public virtual void Start () {
		// Random.Range with ints excludes the upper bound, so the result matches the six switch
		// cases 0 to 5.
		item_select = (UnityEngine.Random.Range(0,6));
		InvokeRepeating("CheckifActive", 1, 0.4f);
	}
	
	public virtual void SetMissionHelper (){
		
		switch (item_select) {
        	case 0:
                Stuff.mission_helper = "pow1";
				item_sprite.spriteName = "pow1";
				item_name = Language.Get("TECH_MAXHEALTH");
				// Each scale is the sprite's pixel size doubled, e.g. 65 by 75 becomes 130 by 150.
				item_sprite_obj.transform.localScale = (new Vector2(65,75)*2);
                break;
            case 1:
				Stuff.mission_helper = "pow2";
				item_sprite.spriteName = "pow2";
				item_name = Language.Get("TECH_DAMAGEBOOST");
				item_sprite_obj.transform.localScale = (new Vector2(90,73)*2);
                break;
            case 2:
				Stuff.mission_helper = "pow3";
				item_sprite.spriteName = "pow3";
				item_name = Language.Get("TECH_FIRERATE");
				item_sprite_obj.transform.localScale = (new Vector2(90,73)*2);
                break;
            case 3:
				Stuff.mission_helper = "pow4";
				item_sprite.spriteName = "pow4";
				item_name = Language.Get("TECH_MONEYBOOST");
				item_sprite_obj.transform.localScale = (new Vector2(86,74)*2);
                break;
            case 4:
				Stuff.mission_helper = "pow5";
				item_sprite.spriteName = "pow5";
				item_name = Language.Get("TECH_XPBOOST");
				item_sprite_obj.transform.localScale = (new Vector2(89,73)*2);
                break;
            case 5:
				Stuff.mission_helper = "pow6";
				item_sprite.spriteName = "pow6";
				item_name = Language.Get("TECH_BARRIER");
				item_sprite_obj.transform.localScale = (new Vector2(90,69)*2);
                break;
		}
		
		
	}
	
	public virtual IEnumerator Helper_Clicked (){
		// Clearing the other video flags leaves video_mission_helper as the only one set when the
		// ad starts.
		Stuff.video_revive = false;
		Stuff.video_earn_energy = false;
		Stuff.video_repair_armor = false;
		if (Stuff.is_videoAd_ready){
			Stuff.video_mission_helper = true;
			watch_text.text = Language.Get("LOAD_SCREEN_LOADING");
			UnityAds_Control.ShowVideo();
		}
		else if (Stuff.netVerified == "NotReachable"){
			watch_text.text = Language.Get("ERROR_ERROR") + " - " + Language.Get("ERROR_INTERNET");
			yield return new WaitForSeconds(4);
			watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
		}
		else if (Stuff.netVerified != "NotReachable" && !Stuff.is_videoAd_ready){
			watch_text.text = Language.Get("VIDEO_NOVIDEO");
			yield return new WaitForSeconds(4);
			// After four seconds the label returns to its default prompt.
			watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
		}
	}
	
	public virtual void CheckifActive (){
		if (Stuff.mission_helper_active){
			item_sprite.color = new Color32(255,255,255,255);
			watch_text.text = item_name;
			// star_shown lets the star and the sound play once, although this check repeats every
			// 0.4 seconds.
			if (!star_shown){
				star_shown = true;
				Instantiate(star_prefab,item_sprite_obj.transform.position,item_sprite_obj.transform.rotation);
		    	this.audio.Play();
			}
		}
		else {
			// An inactive helper is drawn dark grey.
			item_sprite.color = new Color32(30,30,30,255);	
		}
	}
	
}
