/*
 * Waits 0.25 s after the scene starts and, if a level-up is pending, shifts the button panel to x
 * = -1400 to hide it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelUp_hideButtonPanel : MonoBehaviour
{
	public GameObject buttons_panel ;
	
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds ( 0.25f ) ;
		if ( Stuff.is_LevelUp )
		{
			buttons_panel.transform.localPosition = new Vector3 ( -1400f , 0 , 0 ) ;
		}
	}
}
