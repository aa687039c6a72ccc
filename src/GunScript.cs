/*
 * One player gun ("gunN" under GunMotion): the rounds in the clip, the spare rounds (clips) and the
 * gun's firing stats (set by player_setup). While the gun is out, a press of the Reload input
 * refills the clip (itemDB.clipsize of gun N) from the spare rounds after reloadTime; a switch to
 * the other gun (DeselectWeapon) drops an unfinished reload. While the Fire1 input is held, not
 * reloading and not paused, it fires one round every fireRate seconds: a ray straight ahead from
 * the weapon camera sends ApplyDamage (damage, player hit) to what it hits.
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
	public InputItem fire_input;
	bool reloading;
	float next_shot;

	public virtual void Start()
	{
		reload_input = (InputItem)GameObject.Find("Manager/InputManager/Reload").GetComponent(typeof(InputItem));
		fire_input = (InputItem)GameObject.Find("Manager/InputManager/Fire1").GetComponent(typeof(InputItem));
	}

	public virtual void Update()
	{
		if (reload_input.down && !reloading && clips > 0)
			StartCoroutine(Reload());
		if (fire_input.got && !reloading && ammoLeft > 0 && !Stuff.paused && Time.time >= next_shot)
		{
			next_shot = Time.time + fireRate;
			ammoLeft--;
			// The gun sits at Weapon Camera/GunMotion/gunN.
			Transform cam = transform.parent.parent;
			RaycastHit hit;
			if (Physics.Raycast(cam.position, cam.forward, out hit))
				hit.transform.SendMessageUpwards("ApplyDamage", new object[] { damage, true }, SendMessageOptions.DontRequireReceiver);
		}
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

	// Hiding the gun stops the Reload coroutine: the unfinished reload is dropped, so the gun fires
	// and reloads again when it is shown.
	public virtual void DeselectWeapon()
	{
		reloading = false;
	}
}
