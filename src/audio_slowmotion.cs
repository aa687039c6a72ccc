/*
 * Matches the attached AudioSource's pitch to Time.timeScale while time is slowed, and keeps it at
 * 1 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class audio_slowmotion : MonoBehaviour {
	
	public void Update () {
	
		if(Time.timeScale<1) audio.pitch=Time.timeScale;
		else audio.pitch=1.0f;
	}
	
}
