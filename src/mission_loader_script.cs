/*
 * Waits five seconds after the scene starts, then loads the scene named in Stuff.location.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mission_loader_script : MonoBehaviour {

	public virtual void Start () 
	{		
		StartCoroutine (LoadLevel());	
	}
	
	public virtual IEnumerator LoadLevel()
	{
		yield return new WaitForSeconds(5);
		Application.LoadLevel(Stuff.location);
	}
}
