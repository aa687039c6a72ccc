/*
 * The player's weapons, on the weapon camera: the gun objects under GunMotion, the one selected,
 * and the camera field of view (35-55).
 */
using System;
using UnityEngine;

[Serializable()]
public class PlayerWeapons : MonoBehaviour
{
	public float fov = 50;
	public GameObject[] weapons;
	public int selectedWeapon;
}
