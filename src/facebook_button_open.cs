/*
 * Shows the reward amount, then on click either opens the external page and moves the panel away,
 * or brings the panel forward.
 */
using UnityEngine;

[System.Serializable]
public class facebook_button_open : MonoBehaviour
{
	public Transform facebook_panel ;
	public UILabel earn_amnt ;

	public void Start ()
	{
		earn_amnt.text = "" + TagMan.FB_Like_reward ;
	}

	public void OnClick ()
	{
		// The page opens only when shared slot 2 holds one of these four values. Any other value
		// shows the panel.
		if (Stuff.mg_bin_array[2] == 6527314 || Stuff.mg_bin_array[2] == 4362631 || Stuff.mg_bin_array[2] == 8645354 || Stuff.mg_bin_array[2] == 4362622)
		{
			facebook_panel.localPosition = new Vector3 ( 3300f , -1700f , -20f ) ;
			
			Application.OpenURL("http://www.facebook.com/example_page");
		}
		else facebook_panel.localPosition = new Vector3 ( 0 , 0 , -20 ) ;
	}

}
