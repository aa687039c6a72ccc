/*
 * Drives the armor store's watch-a-video repair option. Each frame Update lays out the watch and
 * repair buttons from ad readiness, the open store panel and the store's repair button. While no
 * repair video is pending, it prices the repair through CheckifNeedRepair. When the shared
 * repair-complete flag is set, the repaired hit points go into the stock array and Done clears the
 * flag. RepairButton_Clicked marks a repair video as pending, and a closed-ad signal releases it
 * through ResetButton three seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class repair_button_video_control : MonoBehaviour {
	
	public DUU_store_database_armor database_store;
	public GameObject watchvideo_button;
	public GameObject repair_button;
	public UILabel video_amount;
	public UILabel watch_video;
	
	public float hp_65;
	public float hp_40;
	public float hp_15;
	public float hp_75;
	public float hp_50;
	public float hp_25;
	
	public float repaired_amount;
	public GameObject armor_store_panel;
	
	public virtual void Start () {

	}
	
	public virtual void Update () {
		if (Stuff.is_videoAd_ready && armor_store_panel.activeSelf){
			if (database_store.repairbutton.activeSelf){
				watchvideo_button.SetActive(true);
				var newPosition1 = watchvideo_button.transform.localPosition;
				// With both buttons shown, the watch button sits at x 265 and the repair button
				// moves to 502; shown alone, the repair button sits at 385.
				newPosition1.x = 265;
				watchvideo_button.transform.localPosition = newPosition1;
				var newPosition2 = repair_button.transform.localPosition;
				newPosition2.x = 502;
				repair_button.transform.localPosition = newPosition2;
				if (!Stuff.video_repair_armor){
					CheckifNeedRepair();
					watch_video.text = Language.Get("WATCH_VIDEO");
				}
				else {
					watch_video.text = Language.Get("LOAD_SCREEN_LOADING");
					video_amount.text = string.Empty;
				}
			}
			else {
				watchvideo_button.SetActive(false);
				var newPosition3 = repair_button.transform.localPosition;
				newPosition3.x = 385;
				repair_button.transform.localPosition = newPosition3;
			}
		}
		else {
			watchvideo_button.SetActive(false);
				var newPosition4 = repair_button.transform.localPosition;
				newPosition4.x = 385;
				repair_button.transform.localPosition = newPosition4;
		}
		
		// The closed-ad flag is consumed at once, so one ResetButton coroutine starts per close.
		if (Stuff.videoAd_closed){
			Stuff.videoAd_closed = false;
			StartCoroutine(ResetButton());
			
		}
		
	}
			
	
	public virtual void CheckifNeedRepair (){
		var category = database_store.category;
		// For armor, items_list is read at object_ID + 35 while stock and max hit points use
		// object_ID itself; e.g. object_ID 2 checks items_list[37] and stock[2].
		if (category == "arm"){
			if (Stuff.items_list[((int) (((database_store.object_ID + 35) - 35) + 35))] == "qv3"){
				CalculateVideoAmount((((float) Stuff.armor_store_stock[((int) ((database_store.object_ID - 35) + 35))])), (((float) itemDB.maxhitpoints[((int) ((database_store.object_ID - 35) + 35))])));
				// The repair is written only after the shared complete flag is set, and Done
				// clears it so the write happens once.
				if (Stuff.vidrepair_armor_complete){
					Stuff.armor_store_stock[((int) ((database_store.object_ID - 35) + 35))] = repaired_amount;
					Done();
				}
			}
		}
		else {
			if (category == "hel"){
				// For helmets the arithmetic reduces to items_list[object_ID + 48], with stock and
				// max hit points at object_ID + 13.
				if (Stuff.items_list[((int) (((((database_store.object_ID + 48) - 35) - 35) + 35) + 35))] == "b8l"){
					CalculateVideoAmount((((float) Stuff.armor_store_stock[((int) ((((database_store.object_ID + 48) - 35) - 35) + 35))])), (((float) itemDB.maxhitpoints[((int) ((((database_store.object_ID + 48) - 35) - 35) + 35))])));
					if (Stuff.vidrepair_armor_complete){
						Stuff.armor_store_stock[((int) ((((database_store.object_ID + 48) - 35) - 35) + 35))] = repaired_amount;
						Done();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Picks the video count and the hit points to restore from the share of health left. The
	/// comparisons are strict, so exactly 65% falls into the second tier. With hp_max 200 and
	/// hp_current 100, 100 is not above 130 but is above 80, which gives "2" and 150 hit points.
	/// </summary>
	public virtual void CalculateVideoAmount (float hp_current,float hp_max){
		
		hp_65 = hp_max *0.65f;
		hp_40 = hp_max *0.4f;
		hp_15 = hp_max *0.15f;
		hp_75 = hp_max *0.75f;
		hp_50 = hp_max *0.5f;
		hp_25 = hp_max *0.25f;

		if (hp_current > hp_65){
			video_amount.text = "1";
			repaired_amount = hp_max;
		}
		else if(hp_current > hp_40){
			video_amount.text = "2";
			repaired_amount = hp_75;
		}
		else if(hp_current > hp_15){
			video_amount.text = "3";
			repaired_amount = hp_50;
		}
		else {
			video_amount.text = "4";
			repaired_amount = hp_25;
		}
	}
	
	public virtual void RepairButton_Clicked (){
		Stuff.video_revive = false;
		// The pending flag is set only when an ad is ready; otherwise only video_revive is
		// cleared.
		if (Stuff.is_videoAd_ready){
			Stuff.video_repair_armor = true;
			UnityAds_Control.ShowVideo();
			
		}
	}
	
	public virtual void Done (){
		
	    Stuff.vidrepair_armor_complete = false;
		Stuff.animate_star = 100;

				
	}
	
	public virtual IEnumerator ResetButton (){
		yield return new WaitForSeconds(3);
			// The pending repair is released whether or not another ad is ready yet.
			Stuff.video_repair_armor = false;
	}
}
