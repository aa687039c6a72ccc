/*
 * Picks a camera field of view from the screen's physical width in inches and applies it to both
 * cameras.
 */
using UnityEngine;

[System.Serializable]
public class tutorial_fov : MonoBehaviour {

	public Camera weapon_cam;
	public Camera main_cam;
	public float fov;


	public virtual void Start () {
		if(Screen.dpi > 100){
			// Width in inches, e.g. 1920 pixels at 400 dpi is 4.8, which gives 40; screens
			// reporting 100 dpi or less get 45.
			if (Screen.width / Screen.dpi < 3.7f){
				fov = 35;
			}
			else if (Screen.width / Screen.dpi >= 3.7f && Screen.width / Screen.dpi < 5.2f){
				fov = 40;
			}
			else {
				fov = 45;
			}
		}
		else {
			fov = 45;
		}
		weapon_cam.fieldOfView = fov;
		main_cam.fieldOfView = fov;
	}
	
}
