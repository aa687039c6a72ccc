/*
 * Shows a text readout of the player's armor and helmet values, the cheat flags, the four boost
 * percentages and the reload times of the first two weapon slots. Start looks up the Player and
 * INIT objects at once and reads the weapon camera's PlayerWeapons component one second later.
 * weapon1 and weapon2 both end up holding that same component, and only the slot index differs
 * between the two gun lookups.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class debug_armor : MonoBehaviour
{
	public PlayerHealth player_health;
	public player_setup playersetup;
	public PlayerWeapons weapon1;
	public PlayerWeapons weapon2;
	public GunScript weapon1gunscript;
	public GunScript weapon2gunscript;

	public virtual IEnumerator Start ()
	{
		player_health = ((GameObject.Find("Player").GetComponent(typeof(PlayerHealth))) as PlayerHealth);
		playersetup = ((GameObject.Find("INIT").GetComponent(typeof(player_setup))) as player_setup);
		// The one-second wait separates the player and INIT lookups from the weapon lookups, so
		// the readout cannot appear during that second.
		yield return new WaitForSeconds(1);
		weapon1 = ((GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons))) as PlayerWeapons);
		// Each weapons entry is cast with as to GameObject before its GunScript is fetched, and
		// slot 0 feeds the "reload time A" line.
		weapon1gunscript = (((weapon1.weapons[0] as GameObject).GetComponent(typeof(GunScript))) as GunScript);
		weapon2 = ((GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons))) as PlayerWeapons);
		weapon2gunscript = (((weapon2.weapons[1] as GameObject).GetComponent(typeof(GunScript))) as GunScript);
	}

	public virtual void Update ()
	{
		// The text is rebuilt every frame from live values. Nothing is shown until Start has found
		// the guns.
		if (!weapon2gunscript) return;
		guiText.text = "armor: " + player_health.armor_reduction + "\narmor_HP: " + player_health.armor_hitpoints + "\nhelmet: " + player_health.helmet_reduction + "\nhelmet_HP: " + player_health.helmet_hitpoints + "\ntotal armor: " + player_health.total_armor_reduction + "\nno reload: " + Stuff.no_reload + "\nunlimited ammo: " + Stuff.unlimited_ammo_used + "\ndamageboost:  " + playersetup.damageboost_percent + "\nfirerateboost:  " + playersetup.firerateboost_percent + "\nmoneyboost:  " + playersetup.moneyboost_percent + "\nxp_boost:  " + playersetup.xp_boost_percent + "\nreload time A  " + weapon1gunscript.reloadTime + "\nreload time B  " + weapon2gunscript.reloadTime;
	}
}
