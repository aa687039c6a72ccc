/*
 * One player gun ("gunN" under GunMotion): the rounds in the clip, the spare clips and the gun's
 * firing stats.
 */
using System;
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
}
