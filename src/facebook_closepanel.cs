/*
 * Clicking moves the social panel far from the origin, which is where the open button places it.
 */
using UnityEngine;

[System.Serializable]
public class facebook_closepanel : MonoBehaviour
{
	public Transform facebook_panel ;

	public void OnClick ()
	{
		facebook_panel.localPosition = new Vector3 ( 3200f , -1500f , -20f ) ;
	}
}
