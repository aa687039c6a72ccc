/*
 * Plays a video ad for energy when one is ready; otherwise it shows a network or no-video message
 * for four seconds and then clears the label.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class button_videoenergy : MonoBehaviour {

	public UILabel vid_status;
	
	public virtual void Start () {
		vid_status.text = string.Empty;
	}
	
	public virtual IEnumerator OnClick () {
		// Clearing the other video flags leaves video_earn_energy as the only one set when the ad
		// starts.
		Stuff.video_revive = false;
		Stuff.video_mission_helper = false;
		Stuff.video_repair_armor = false;
		if (Stuff.is_videoAd_ready){
			Stuff.video_earn_energy = true;
			vid_status.text = Language.Get("LOAD_SCREEN_LOADING");
			UnityAds_Control.ShowVideo();
		}
		else if (Stuff.netVerified == "NotReachable"){
			vid_status.text = Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET");
			yield return new WaitForSeconds(4);
			vid_status.text = string.Empty;
		}
		else if (Stuff.netVerified != "NotReachable" && !Stuff.is_videoAd_ready){
			vid_status.text = Language.Get("VIDEO_NOVIDEO");
			yield return new WaitForSeconds(4);
			vid_status.text = string.Empty;
		}
	}
}
