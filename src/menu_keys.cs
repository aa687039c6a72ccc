/*
 * Toggles pause with the Escape key, which is also the Android back button in Unity. It calls
 * Pause or UnPause on a button_pause found at a fixed path, depending on Stuff.paused.
 */
using UnityEngine;

[System.Serializable]
public class menu_keys : MonoBehaviour {

	public button_pause pausebutton;

	public virtual void Start () 
	{
		if(GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause")) pausebutton = GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause").GetComponent(typeof(button_pause)) as button_pause;
	}
	
	public virtual void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(!Stuff.paused) pausebutton.Pause();
			else pausebutton.UnPause();
		}
	}
}
