/*
 * Quits the app and opens its store page when clicked.
 */
using UnityEngine;

public class button_updateversion : MonoBehaviour
{
	public void OnClick ()
	{
		Application.Quit();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.enemystrike2");
	    
	}
}
