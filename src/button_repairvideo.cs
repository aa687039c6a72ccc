/*
 * Forwards a click to the repair video control unless a repair video is already pending.
 */
using UnityEngine;

[System.Serializable]
public class button_repairvideo : MonoBehaviour {

	public repair_button_video_control repairvideo_control;
	
	public virtual void OnClick () {
		if (!Stuff.video_repair_armor){
		repairvideo_control.RepairButton_Clicked();
		}
	}
}
