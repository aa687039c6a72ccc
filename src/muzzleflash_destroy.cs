/*
 * Removes this object one second after it spawns, or at once if Stuff.paused is set then.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class muzzleflash_destroy : MonoBehaviour {

	public virtual IEnumerator Start () 
	{
        if(!Stuff.paused)
		{
			yield return new WaitForSeconds(1.0f);
		    Destroy(this.gameObject);
		}
        else Destroy(this.gameObject);
	}	
}
