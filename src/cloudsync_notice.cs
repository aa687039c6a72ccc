/*
 * Shows the cloud-sync notice while the shared flag is set, checking every 0.1 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cloudsync_notice : MonoBehaviour
{
	public GameObject cloudsync_button ;
	public UILabel cloudsync_label ;
	public UISprite cloudsync_sprite ;
	
	public IEnumerator Start ()
	{
		InvokeRepeating ( "FreqInvoke" , 0.4f , 0.1f ) ;
		// The flag is cleared 10 s after start, so the next poll hides the button. Polling keeps
		// going, so setting the flag again later shows the notice again.
		yield return new WaitForSeconds ( 10 ) ;
		Stuff.cloud_sync_notice = false ;
	}
	
	public void FreqInvoke ()
	{
		if ( Stuff.cloud_sync_notice )
		{
			cloudsync_button.SetActive ( true ) ;
			cloudsync_label.text = Language.Get ( "GOOGLEPLAY_CLOUDSYNC" ) + "..." ;
			cloudsync_sprite.spriteName = "games_savedgames_green" ;
		}
		else cloudsync_button.SetActive ( false ) ;
			
	}
}
