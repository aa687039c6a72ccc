/*
 * Copies Stuff.debug into this object's GUI text every frame.
 */
using UnityEngine;

[System.Serializable]
public class debug_facebook : MonoBehaviour
{
	public virtual void Update ()
	{
		guiText.text = string.Empty + Stuff.debug;
	}
}
