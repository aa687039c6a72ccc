/*
 * The free-prize panel's watch button (in Video_control's group_ON, shown while a video is ready).
 * With no offer flagged, the finished video is the free prize's, which Video_control awards.
 */
using UnityEngine;

[System.Serializable]
public class button_videoprize : MonoBehaviour {

	public virtual void OnClick () {
		Stuff.video_revive = false;
		Stuff.video_earn_energy = false;
		Stuff.video_mission_helper = false;
		Stuff.video_repair_armor = false;
		UnityAds_Control.ShowVideo();
	}
}
