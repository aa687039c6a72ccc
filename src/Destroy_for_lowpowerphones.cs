/*
 * Destroys its own game object at start on any screen under 1200 pixels wide.
 */
using UnityEngine;

[System.Serializable]
public class destroy_for_lowpowerphones : MonoBehaviour
{
	public virtual void Start ()
	{
		if (Screen.width < 1200)
			Object.Destroy(gameObject);
	}
}
