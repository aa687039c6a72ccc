/*
 * Puts the blocker back in its parked spot 1.2 s after anything moves it from there.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blocker_reset_timer : MonoBehaviour
{
	public Transform blocker_transform ;
	public bool reset_activated ;
	
	public void Awake ()
	{
	blocker_transform = transform;
	}
	
	public IEnumerator ResetBlocker ()
	{
		yield return new WaitForSeconds ( 1.2f ) ;
		blocker_transform.localPosition = new Vector3 ( -2000 , 0 , -40 ) ;
		reset_activated = false ;
	}
	
	public void Update ()
	{
		// The flag keeps extra coroutines from starting while a reset is already waiting.
		if ( blocker_transform.localPosition != new Vector3 ( -2000 , 0 , -40 ) && !reset_activated )
		{
			reset_activated = true ;
			StartCoroutine ( ResetBlocker () ) ;
		}
	}
}
