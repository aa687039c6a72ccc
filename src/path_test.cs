/*
 * Declares an empty MonoBehaviour with no fields or behaviour.
 */
using UnityEngine;

[System.Serializable]
public class path_test : MonoBehaviour {
	
}
