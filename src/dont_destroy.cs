/*
 * Keeps its object alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class dont_destroy : MonoBehaviour {
	
	public virtual void Start () {
		DontDestroyOnLoad(this);
	}
}
