/*
 * Flashes the money colour tween and animation and plays the sound if idle, disabling the tween
 * after one second; callers must run PlayChaChing through StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public class money_gold_earn_animator_ZO : MonoBehaviour
{
	public GameObject money_background;
	public TweenColor colorflash;

	public IEnumerator PlayChaChing()
	{
	    colorflash.enabled = true;
		money_background.animation.Play();
	   
		if(!audio.isPlaying){audio.Play();}
		
		yield return new WaitForSeconds(1);
		colorflash.enabled = false;
	}
}
