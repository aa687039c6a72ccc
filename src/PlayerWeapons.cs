/*
 * The player's weapons, on the weapon camera: the loadout's guns (Stuff.weapons_equipped, objects
 * of those names under GunMotion), the one selected, and the camera field of view (35-55). Start
 * shows the selected gun (SelectWeapon) and hides the others (DeselectWeapon). A press of the
 * SwitchWeapon input, with a second gun equipped, hides the selected gun and shows the other one
 * the same way. bombEndFOV puts both cameras back to fov; HitEffect plays the hit sound when the
 * player's shot hits an enemy.
 */
using System;
using UnityEngine;

[Serializable()]
public class PlayerWeapons : MonoBehaviour
{
	public float fov = 50;
	public GameObject[] weapons;
	public int selectedWeapon;
	public InputItem switch_input;

	public virtual void Awake()
	{
		weapons = new GameObject[Stuff.weapons_equipped.Length];
		for (int i = 0; i < weapons.Length; i++)
			if (Stuff.weapons_equipped[i] != null)
				weapons[i] = transform.Find("GunMotion/" + Stuff.weapons_equipped[i]).gameObject;
	}

	public virtual void Start()
	{
		switch_input = (InputItem)GameObject.Find("Manager/InputManager/SwitchWeapon").GetComponent(typeof(InputItem));
		ShowSelected();
	}

	public virtual void Update()
	{
		// Two slots: the other gun is 1 - selectedWeapon.
		if (switch_input.down && weapons[1 - selectedWeapon])
		{
			selectedWeapon = 1 - selectedWeapon;
			ShowSelected();
		}
	}

	// Hides the other guns (DeselectWeapon), then shows the selected one (SelectWeapon).
	void ShowSelected()
	{
		// The second slot stays empty when only one gun is equipped.
		for (int i = 0; i < weapons.Length; i++)
			if (weapons[i] && i != selectedWeapon)
			{
				weapons[i].SendMessage("DeselectWeapon");
				weapons[i].SetActive(false);
			}
		weapons[selectedWeapon].SetActive(true);
		weapons[selectedWeapon].SendMessage("SelectWeapon");
	}

	public virtual void bombEndFOV()
	{
		((Camera)GetComponent(typeof(Camera))).fieldOfView = fov;
		((Camera)transform.Find("cam_animnode/mainCam").GetComponent(typeof(Camera))).fieldOfView = fov;
	}

	public virtual void HitEffect()
	{
		audio.Play();
	}
}
