/*
 * Shows a live readout of the player's equipped items, armor values, stat boosts, first-gun stats
 * and enemy count on this object's UILabel. The Start coroutine takes the label, waits one second,
 * then finds scene objects by hierarchy path and caches their components. It sets ready only after
 * every lookup has run. Update writes the text only once ready is true, so it never reads the
 * cached fields before they are filled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_ingame_gun : MonoBehaviour
{
    //this script should read all gun variables and show what they are. to test balance formulas in game.
    public UILabel thistext;
    public PlayerWeapons weapon;
    public GunScript weapon1gunscript;
    public GunScript weapon2gunscript;
    public bool ready = false;
    public PlayerHealth player_health;
    public InfantrySpawner_script infantryspawner;
    public player_setup playersetup;

    public virtual System.Collections.IEnumerator Start()
    {
        thistext = (UILabel)GetComponent(typeof(UILabel));
        // Start runs as a coroutine, so the lookups below happen one second after the object
        // starts, not on its first frame.
        yield return new WaitForSeconds(1);
        // GameObject.Find needs the exact hierarchy path from the root, so renaming or moving any
        // object on this path makes the lookup return null.
        weapon = (PlayerWeapons)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons));
        // The slot is tested through UnityEngine.Object's bool conversion, so an empty or
        // destroyed slot leaves the matching gunscript field null.
        if (weapon.weapons[0]) weapon1gunscript = (GunScript)weapon.weapons[0].GetComponent(typeof(GunScript));
        if (weapon.weapons[1]) weapon2gunscript = (GunScript)weapon.weapons[1].GetComponent(typeof(GunScript));
        player_health = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
        infantryspawner = (InfantrySpawner_script)GameObject.Find("_SuperSpawner").GetComponent(typeof(InfantrySpawner_script));
        playersetup = (player_setup)GameObject.Find("INIT").GetComponent(typeof(player_setup));
        ready = true;
    }

    public virtual void Update()
    {
        // The whole string is rebuilt every frame; the gun figures are read through
        // playersetup.gun_script1, not through the cached gunscript fields.
        if (ready) thistext.text = "Stuff.selected_item: " + Stuff.selected_item + "\nStuff.weapons_equipped[0]: " + Stuff.weapons_equipped[0] + "\nStuff.weapons_equipped[1]: " + Stuff.weapons_equipped[1] + "\nStuff.armor_equipped: " + Stuff.armor_equipped + "\nStuff.helmet_equipped: " + Stuff.helmet_equipped + "\nweapons[0]: " + weapon.weapons[0] + "\nweapons[1]: " + weapon.weapons[1] + "\n\nArmor hitpoints: " + player_health.armor_hitpoints + "\nHelmet hitpoints: " + player_health.helmet_hitpoints + "\narmor_reduction: " + player_health.armor_reduction + "\nhelmet_reduction: " + player_health.helmet_reduction + "\ntotal_armor_reduction: " + player_health.total_armor_reduction + "\n\ndamageboost_percent: " + playersetup.damageboost_percent + "\nfirerateboost_percent: " + playersetup.firerateboost_percent + "\nreload_percent: " + playersetup.reload_percent + "\naccuracy_percent: " + playersetup.accuracy_percent + "\n\ngun_script1.damage: " + playersetup.gun_script1.damage + "\ngun_script1.fireRate: " + playersetup.gun_script1.fireRate + "\ngun_script1.reloadTime: " + playersetup.gun_script1.reloadTime + "\ngun_script1.maxSpread: " + playersetup.gun_script1.maxSpread + "\ngun_script1.aimSpread: " + playersetup.gun_script1.aimSpread + "\ngun_script1.standardSpread: " + playersetup.gun_script1.standardSpread + "\n\nenemy_amount: " + infantryspawner.enemy_amount;
    }
}
