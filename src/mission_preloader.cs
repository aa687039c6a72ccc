/*
 * Forces a garbage collection, destroys _SuperSpawner if one exists, then loads the mission_loader
 * scene.
 */
using UnityEngine;


[System.Serializable]
public class mission_preloader : MonoBehaviour {
	
	
	
	public virtual void Start ()
	{
		System.GC.Collect();
		if(GameObject.Find("_SuperSpawner")) Destroy(GameObject.Find("_SuperSpawner"));
		Application.LoadLevel("mission_loader");
	}	
}
