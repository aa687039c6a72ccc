/*
 * Buys ammo mid-mission from the reload button. OnClick reads the current weapon's index from its
 * name, looks up its price, clip size and GunScript, and starts ProcessAmmo. ProcessAmmo charges
 * money in the same two-slot form as the store and adds an upgraded clip. It shows the cost beside
 * a money icon, plays a sound and holds the reload input when the gun is empty. Scene references
 * are all found by path at Start.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityScript.Lang;
using UnityEngine;
[Serializable()]
public class buy_ammo_ingame : MonoBehaviour
{
    public PlayerWeapons playerweapons;
    public int memory;
    public int ammo_cost;
    public int ammo_clip;
    public GunScript gun_script1;
    public int gun_ID;
    public UILabel ammo_label;
    public GameObject money_icon;
    public float upgrade_percentage_1;
    public UILabel ammo_count;
    public InputItem reload_button;
    public virtual void Start()
    {
        playerweapons = (PlayerWeapons)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons));
        ammo_label = (UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_buyammo").GetComponent(typeof(UILabel));
        ammo_count = (UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel));
        money_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/sprite_money");
        money_icon.SetActiveRecursively(false);
        reload_button = (InputItem)GameObject.Find("Manager/InputManager/Reload").GetComponent(typeof(InputItem));
    }
    public virtual void OnClick()
    {
        // Clicks are ignored while paused or while unlimited ammo is in use.
        if (!Stuff.paused && !Stuff.unlimited_ammo_used)
        {
            // The weapon name is read from its fourth character onward, so "gun12" gives 12.
            gun_ID = UnityBuiltins.parseInt(playerweapons.weapons[playerweapons.selectedWeapon].name.Substring(3));
            ammo_cost = itemDB.ammo_cost[gun_ID];
            ammo_clip = itemDB.clipsize[gun_ID];
            gun_script1 = (GunScript)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/" + playerweapons.weapons[playerweapons.selectedWeapon].name).GetComponent(typeof(GunScript));
            StartCoroutine(ProcessAmmo());
        }
    }
    public virtual IEnumerator ProcessAmmo()
    {
        // The balance is read from slot 4 as value/9 - 1283 and must cover the price. Any price of
        // 0 or more passes, and a negative price passes only for index 1 or indexes above 23.
        if (ammo_cost <= ((Stuff.mg_bin_array[4] / 9) - 1283))
            if ((ammo_cost > -1) || (gun_ID > 23) || (gun_ID == 1))
            {
                memory = Stuff.mg_bin_array[4];
                // The slots are rewritten crosswise and the spent amount is added to the tracking
                // total. With a balance of 100 and a price of 20, slot 4 stores (80+1283)*9 =
                // 12267 and slot 5 stores 80*7+15987 = 16547.
                Stuff.mg_player_array[10] = ((Stuff.mg_bin_array[5] - 15987) / 7) - ammo_cost;
                Stuff.mg_bin_array[4] = (((Stuff.mg_bin_array[5] - 15987) / 7) - ammo_cost + 1283) * 9;
                Stuff.mg_bin_array[5] = ((memory / 9) - 1283 - ammo_cost) * 7 + 15987;
                Track.ammo_cost += ammo_cost;
                // An unknown level string keeps the previous multiplier, which starts at 0.
                switch (Stuff.items_list[gun_ID])
                {
                case "s0":
                    upgrade_percentage_1 = 1;
                    break;
                case "s1":
                    upgrade_percentage_1 = 1.1f;
                    break;
                case "s2":
                    upgrade_percentage_1 = 1.2f;
                    break;
                case "s3":
                    upgrade_percentage_1 = 1.3f;
                    break;
                case "s4":
                    upgrade_percentage_1 = 1.4f;
                    break;
                case "5mi":
                    upgrade_percentage_1 = 1.5f;
                    break;
                }
                // With this Stuff.no_reload value the rounds go straight into ammoLeft; otherwise
                // the same amount is added to clips. Clip size 30 at "s3" adds 39.
                if (Stuff.no_reload == "52659012347")
                    gun_script1.ammoLeft = gun_script1.ammoLeft + (ammo_clip * upgrade_percentage_1);
                else
                    gun_script1.clips = (int)(gun_script1.clips + (ammo_clip * upgrade_percentage_1));
                money_icon.SetActiveRecursively(true);
                ammo_label.text = "-" + ammo_cost;
                audio.Play();
                // An empty gun gets a simulated reload: down and got are set on the reload input
                // and cleared after 0.5 seconds of game time.
                if (gun_script1.ammoLeft == 0)
                {
                    reload_button.down = true;
                    reload_button.got = true;
                }
                yield return new WaitForSeconds(0.5f);
                reload_button.down = false;
                reload_button.got = false;
                // With auto-buy on, the cost label and icon stay up 0.9 seconds longer, 1.4
                // seconds in all, before both are cleared.
                if (Stuff.auto_buyammo)
                    yield return new WaitForSeconds(0.9f);
                ammo_label.text = string.Empty;
                money_icon.SetActiveRecursively(false);
            }
    }
}
