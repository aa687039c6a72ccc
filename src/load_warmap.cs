/*
 * Waits two seconds after the scene starts, then loads the title_screen scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class load_warmap : MonoBehaviour {

	public virtual IEnumerator Start () {
		yield return new WaitForSeconds (2f);
		Application.LoadLevel("title_screen");
	}
}
