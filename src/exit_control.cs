/*
 * Polls shared flags and, once an exit is both requested and allowed, fades out the music, hides
 * the confirm dialog and then quits the application.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class exit_control : MonoBehaviour 
{
	public bool shutdown_started ;
	public GameObject button_exit ;
	public GameObject button_no ;
	public GameObject button_other ;
	public GameObject label_reallyexit ;
	public GameObject background_blue ;
	public GameObject music_player ;
	
	public void Start()
	{
		if ( GameObject.Find("MusicPlayer")) this.music_player = GameObject.Find("MusicPlayer");
		InvokeRepeating ( "FreqInvoke" , 0.3f , 0.2f ) ;
	}

	public void FreqInvoke()
	{
		// shutdown_started makes the shutdown coroutine start only once, even though the poll
		// keeps running every 0.2 s.
		if ( Stuff.can_exit_safely && Stuff.exitbutton_pushed && !shutdown_started )
		{
			shutdown_started = true ;
			StartCoroutine ( ShutDown () ) ;
		}
	}
	
	public IEnumerator ShutDown()
	{
		// Fades the music to volume 0 at pitch 1 over 1.2 s. The waits add up to 1.5 s, so the
		// fade finishes before Quit.
		iTween.AudioTo(this.music_player, 0, 1, 1.2f);
		
		this.button_exit.SetActive ( false ) ;
		this.button_no.SetActive ( false ) ;
		this.button_other.SetActive ( false ) ;
		this.label_reallyexit.SetActive ( false ) ;
		yield return new WaitForSeconds ( 0.2f ) ;
		this.background_blue.SetActive ( false ) ;
		yield return new WaitForSeconds ( 1.3f ) ;
		Application.Quit ();
	}
}
