/*
 * One player gun ("gunN" under GunMotion): the rounds in the clip, the spare rounds (clips) and the
 * gun's firing stats. While the gun is out, a press of the Reload input refills the clip
 * (itemDB.clipsize of gun N) from the spare rounds after reloadTime.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable()]
public class GunScript : MonoBehaviour
{
	public float ammoLeft;
	public int clips;
	public float reloadTime;
	public float maxSpread;
	public float maxKickback;
	public float damage;
	public float fireRate;
	public float aimSpread;
	public float standardSpread;
	public InputItem reload_input;
	bool reloading;

	public virtual void Start()
	{
		reload_input = (InputItem)GameObject.Find("Manager/InputManager/Reload").GetComponent(typeof(InputItem));
	}

	public virtual void Update()
	{
		if (reload_input.down && !reloading && clips > 0)
			StartCoroutine(Reload());
	}

	public virtual IEnumerator Reload()
	{
		reloading = true;
		yield return new WaitForSeconds(reloadTime);
		int rounds = Mathf.Min(itemDB.clipsize[int.Parse(name.Substring(3))] - (int)ammoLeft, clips);
		ammoLeft += rounds;
		clips -= rounds;
		reloading = false;
	}
}
