/*
 * Clears Stuff.IAP_in_progress at start, then after 0.3 s polls it every 0.1 s, showing
 * loading_object only while it is true.
 */
using UnityEngine;

public class loading_symbol : MonoBehaviour
{
	public GameObject loading_object;
	
	
	private const float freq=0.1f; //very very brief check for UI panel update
	
	public void Start () 
	{
	   Stuff.IAP_in_progress = false;
		InvokeRepeating("FreqInvoke", 0.3f, freq);
	}
	
	public void FreqInvoke()
	{
		
	    if(Stuff.IAP_in_progress == true){loading_object.SetActive(true);}
		else{loading_object.SetActive(false);}
	}

}
