/*
 * Every 0.2 s, redraws the sign-in button, the message, the leaderboard button and the status
 * labels to match the shared login flag. A click shows a waiting message.
 */
using UnityEngine;

[System.Serializable]
public class googleplay_signin : MonoBehaviour
{
	public UILabel buttontext ;
	public UILabel message ;
	public GameObject button_leaderboard ;
	public UILabel leaderboardtext ;
	public UILabel cloudtext ;

	public void Start ()
	{
		InvokeRepeating ( "FreqInvoke" , 0.2f , 0.2f ) ;
	}
	
	public void FreqInvoke ()
	{
		
		// Because these texts are rewritten on every poll, the "..." set by OnClick lasts at most
		// one interval.
		if ( Stuff.GPGS_loggedin == false )
		{
			buttontext.text = Language.Get ( "GOOGLEPLAY_SIGNIN" ) ;
			message.text = Language.Get ( "GOOGLEPLAY_MESSAGE" ) ;
			button_leaderboard.SetActive ( false ) ;
			leaderboardtext.text = Language.Get ( "GOOGLEPLAY_LEADERBOARDS" ) + " - " + Language.Get ( "SETTINGS_OFF" ) ;
			cloudtext.text = Language.Get ( "GOOGLEPLAY_CLOUDSYNC" ) + " - " + Language.Get ( "SETTINGS_OFF" ) ;
		}
		else
		{
			buttontext.text = Language.Get ( "GOOGLEPLAY_SIGNOUT" ) ;
			message.text = "" ;
			button_leaderboard.SetActive ( true ) ;
			leaderboardtext.text = Language.Get ( "GOOGLEPLAY_LEADERBOARDS" ) ;
			cloudtext.text = Language.Get ( "GOOGLEPLAY_CLOUDSYNC" ) + " - " + Language.Get ( "SETTINGS_ON" ) ;
		}
	}
	
	public void OnClick ()
	{
		// Each second if is the body of the first, so nothing happens until the service is
		// initialized. When the player is logged out, the click also clears startup_cloud_checked.
		if ( Stuff.GPGS_initialized )
		if ( !Stuff.GPGS_loggedin ) 
		{
			message.text = "..." ;
			Stuff.startup_cloud_checked = false ;
		}
			
		if ( Stuff.GPGS_initialized )
		if ( Stuff.GPGS_loggedin ) message.text = "..." ;
	}
}
