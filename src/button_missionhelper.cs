/*
 * Starts the mission helper's video flow on click, unless the helper is already active.
 */
using UnityEngine;

[System.Serializable]
public class button_missionhelper : MonoBehaviour {

	public mission_helper_video missionhelper;
	
	public virtual void OnClick () {
		if (!Stuff.mission_helper_active){
		StartCoroutine(missionhelper.Helper_Clicked());
		}
	}
}
