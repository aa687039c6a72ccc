/*
 * Fades this object's audio to zero over one second the first time mission_complete is seen; off2
 * stops the fade from restarting.
 */
using UnityEngine;

[System.Serializable]
public class music_off : MonoBehaviour {
	
	public bool off2;

	public virtual void Update () 
	{
		if(Stuff.mission_complete && !off2)
		{
			off2 = true;
			iTween.AudioTo(this.gameObject, 0, 1, 1 );
		}
	}
}
