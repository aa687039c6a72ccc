/*
 * Shows which weapons, armor and helmet Stuff records as equipped, along with the maximum spread
 * and kickback of the guns in the first two weapon slots. Start waits one second and then takes
 * both slots from the weapon camera's PlayerWeapons component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class debug_helmet : MonoBehaviour
{
	public PlayerWeapons weapon1;
	public PlayerWeapons weapon2;
	public GunScript weapon1gunscript;
	public GunScript weapon2gunscript;

	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(1);
		weapon1 = ((GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons))) as PlayerWeapons);
		// The entry is cast with as to GameObject before its GunScript is read, and slot 0 drives
		// the "1" lines of the readout.
		weapon1gunscript = (((weapon1.weapons[0] as GameObject).GetComponent(typeof(GunScript))) as GunScript);
		weapon2 = ((GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons))) as PlayerWeapons);
		// Slot 1 feeds the "2" lines, and Update waits on this field before it prints anything.
		weapon2gunscript = (((weapon2.weapons[1] as GameObject).GetComponent(typeof(GunScript))) as GunScript);
	}

	public virtual void Update ()
	{
		// Shows the equipped entries from Stuff, plus spread and kickback for both weapon slots,
		// refreshed every frame once Start has found the guns.
		if (!weapon2gunscript) return;
		guiText.text = "Stuff.weapons_equipped[0]: " + Stuff.weapons_equipped[0] + "\nStuff.weapons_equipped[1]: " + Stuff.weapons_equipped[1] + "\nStuff.armor_equipped: " + Stuff.armor_equipped + "\nStuff.helmet_equipped: " + Stuff.helmet_equipped + "\n\nmaxSpread1  " + weapon1gunscript.maxSpread + "\nmaxSpread2  " + weapon2gunscript.maxSpread + "\nmaxKickback1  " + weapon1gunscript.maxKickback + "\nmaxKickback2  " + weapon2gunscript.maxKickback;
	}
}
