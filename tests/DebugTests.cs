/*
 * Builds small scenes for the in-game debug readouts and tools, runs the engine host for a while
 * and checks the text each readout writes or the state each tool changes. Each test starts from
 * Fresh.Start, puts values into Stuff, PlayerPrefs and components, attaches the readouts under a
 * debugs path, and steps time before asserting. Readout pairs a GUIText with a readout component,
 * Held adds a disabled component whose fields serve only as data, and Text reads a GUIText back by
 * path. Every test ends by checking that the host logged no errors.
 */
using System;
using UnityEngine;
using Xunit;

public class DebugTests
{
    /// <summary>
    /// Path of the weapon camera that carries PlayerWeapons; both guns are placed below it under
    /// GunMotion.
    /// </summary>
    const string WeaponCamera = "Player/controlfreakA/controlfreakB/Weapon Camera";

    // A component whose own Start/Update stay out of the way: the readouts only read its fields.
    static T Held<T>(string path) where T : Behaviour
    {
        T c = Fresh.Add<T>(path);
        c.enabled = false;
        return c;
    }

    /// <summary>
    /// Looks the object up by its full path and reads its GUIText; a missing object or GUIText
    /// makes the test fail with an exception rather than an assertion.
    /// </summary>
    static string Text(string path) => ((GUIText)GameObject.Find(path).GetComponent(typeof(GUIText))).text;

    /// <summary>
    /// The GUIText is added before T, so the label is already on the object when the readout is
    /// added; the object is returned so the caller can fetch T.
    /// </summary>
    static GameObject Readout<T>(string path) where T : Component
    {
        GameObject go = WarMap.Path(path);
        go.AddComponent<GUIText>();
        go.AddComponent<T>();
        return go;
    }

    [Fact]
    public void MissionReadoutsShowTheLiveGunPlayerAndEnemyState()
    {
        Fresh.Start();
        // These armor values come back in the armor readout as 0.25 and 40.
        PlayerHealth health = Fresh.Add<PlayerHealth>("Player");
        health.armor_reduction = 0.25f;
        health.armor_hitpoints = 40;
        player_setup setup = Held<player_setup>("INIT");
        setup.damageboost_percent = 10;
        // gun03 and gun07 are both in the weapon list; their reload times 1.5 and 2.5 are what the
        // armor readout shows as A and B.
        PlayerWeapons weapons = Held<PlayerWeapons>(WeaponCamera);
        GunScript gun1 = Held<GunScript>(WeaponCamera + "/GunMotion/gun03"), gun2 = Held<GunScript>(WeaponCamera + "/GunMotion/gun07");
        weapons.weapons = new[] { gun1.gameObject, gun2.gameObject };
        gun1.reloadTime = 1.5f; gun2.reloadTime = 2.5f; gun1.maxSpread = 4; gun1.damage = 30;
        setup.gun_script1 = gun1;
        Fresh.Add<InfantrySpawner_script>("_SuperSpawner").enemy_amount = 7;
        Held<AircraftDamageReceiver>("aircraft_idle/aircraft/spaceship_aim/ES_SpaceShip").hitPoints = 80;
        Stuff.weapons_equipped[0] = "gun03";
        Stuff.selected_item = "gun03";
        Stuff.level_xp = 120;
        Stuff.level_money_earned = 3400;

        Readout<debug_aircrafthealth>("debugs/aircraft");
        Readout<debug_armor>("debugs/armor");
        Readout<debug_helmet>("debugs/helmet");
        Readout<debug_player_position_check>("debugs/xp");
        // The gun readout writes to a UILabel, not a GUIText, so it is built by hand and read back
        // through UILabel below.
        Fresh.Add<UILabel>("debugs/gun").gameObject.AddComponent<debug_ingame_gun>();
        debug_mech_velocity mech = Readout<debug_mech_velocity>("debugs/mech").GetComponent<debug_mech_velocity>();
        // The mech readout reads its two sources through fields, so they are wired to disabled
        // components holding known values.
        mech.hitpoints = Held<MechDamageReceiver>("mech");
        mech.hitpoints.hitPoints = 20000;
        mech.distance = Held<mech_fire_grenade>("mech/grenade");
        mech.distance.distance = 900;
        debug_player_rotation rotation = Readout<debug_player_rotation>("debugs/rotation").GetComponent<debug_player_rotation>();
        rotation.player = GameObject.Find("Player");
        // Turning the player 90 degrees about y is expected to show as "90" in the rotation
        // readout.
        rotation.player.transform.Rotate(0, 90, 0);
        GameObject badguy = WarMap.Path("badguy");
        badguy.AddComponent<CharacterController>().velocity = new Vector3(1, 0, 2.5f);
        GameObject velocity = WarMap.Path("debugs/velocity");
        // The velocity object stays inactive while its components are added and is activated only
        // after badguy is assigned.
        velocity.SetActive(false);
        velocity.AddComponent<GUIText>();
        velocity.AddComponent<debug_print_badguy_velocity>().badguy = badguy;
        velocity.SetActive(true);
        debug_distance distance = Fresh.Add<debug_distance>("debugs/distance");
        distance.object1 = badguy;
        distance.object2 = WarMap.Path("far");
        // The expected distance of 5 is the length of (3, 4, 0), measured from badguy at the
        // origin.
        distance.object2.transform.position = new Vector3(3, 4, 0);

        // debug_helmet and debug_armor show nothing until Start finds their guns at 1 s.
        EngineHost.RunFor(1.2f);
        EngineHost.Step();
        Assert.Empty(EngineHost.Errors);
        // The expected strings are exact, including the doubled spaces after some labels, so any
        // change to a readout's format breaks these asserts.
        Assert.Equal("80", Text("debugs/aircraft"));
        string armor = Text("debugs/armor");
        Assert.StartsWith("armor: 0.25\narmor_HP: 40\n", armor);
        Assert.Contains("damageboost:  10\n", armor);
        Assert.EndsWith("reload time A  1.5\nreload time B  2.5", armor);
        Assert.Contains("Stuff.weapons_equipped[0]: gun03\n", Text("debugs/helmet"));
        Assert.Contains("maxSpread1  4\n", Text("debugs/helmet"));
        Assert.Equal("XP: 120\nmoney: 3400", Text("debugs/xp"));
        string gun = ((UILabel)GameObject.Find("debugs/gun").GetComponent(typeof(UILabel))).text;
        Assert.StartsWith("Stuff.selected_item: gun03\n", gun);
        Assert.Contains("gun_script1.damage: 30\n", gun);
        Assert.EndsWith("enemy_amount: 7", gun);
        Assert.Equal("mech hitpoints: 20000\ndistance: 900", Text("debugs/mech"));
        Assert.Equal("90", Text("debugs/rotation"));
        Assert.Equal("velocity z:  2.5", Text("debugs/velocity"));
        // Compared to four decimal places, since the distance is computed in floats.
        Assert.Equal(5f, distance.distance, 4);
    }

    [Fact]
    public void MapReadoutsShowTheSharedStateTuningTimeAndSaveKeys()
    {
        Fresh.Start();
        Stuff.debug = "liked";
        Stuff.netVerified = "NotReachable";
        Stuff.mission_title = "Ambush";
        Stuff.mission_type = "WAVE";
        Stuff.total_enemies = 30;
        Stuff.mission_level = 4;
        Stuff.store_category = "equ";
        Stuff.equip[12] = 3;
        // Only the local save key is set; the files readout is expected to report local data but
        // no backup.
        PlayerPrefs.SetString("data_ES2", "save");
        Readout<debug_facebook>("debugs/facebook");
        Readout<debug_mission_info>("debugs/mission");
        // tagman and time get their label through thistext; the files readout gets no label
        // reference, and the assert reads the UILabel on its own object.
        UILabel tuning = Fresh.Add<UILabel>("debugs/tagman");
        tuning.gameObject.AddComponent<debug_tagmanager_js>().thistext = tuning;
        UILabel time = Fresh.Add<UILabel>("debugs/time");
        time.gameObject.AddComponent<debug_variables_2>().thistext = time;
        UILabel files = Fresh.Add<UILabel>("debugs/files");
        files.gameObject.AddComponent<debugs_filesytem>();
        // A single frame is enough here: none of these readouts is expected to wait before
        // writing.
        EngineHost.Step();

        Assert.Equal("liked", Text("debugs/facebook"));
        Assert.Equal("Ambush\nStuff.mission_type:  WAVE\nStuff.total_enemies: 30\nStuff.mission_level: 4", Text("debugs/mission"));
        // TagMan.current_version 100 and repair_cost_f 0.5 are not set here, so they come from
        // TagMan's state after Fresh.Start.
        Assert.StartsWith("Stuff.netVerified = NotReachable\nTagMan.current_version:  100\nrepair_cost_f:  0.5\n", tuning.text);
        Assert.EndsWith("sniper_health_factor:  1", tuning.text);
        // The expected day is built from UnbiasedTime.Instance.Now() when the assert runs, not
        // from a fixed value.
        Assert.Contains("\nday of year:  " + UnbiasedTime.Instance.Now().DayOfYear + "\n", time.text);
        Assert.Contains("\nStuff.equip[12]:  3\n", time.text);
        // Exact text: two lines of save state, the store category, an empty line and Stuff.debug.
        Assert.Equal("Local Data Available: True      Backup Data Available: False\nStuff.store_category:  equ\n\nStuff.debug: liked", files.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void DebugToolsFireDamageToggleCheatAndDeleteTheSave()
    {
        Fresh.Start();
        InputItem fire = Fresh.Add<InputItem>("Manager/InputManager/Fire1");
        // debug_fire is handed the Fire1 input item directly through its input field.
        Fresh.Add<debug_fire>("debugs/fire").input = fire;
        // The ParticleEmitter is added before MechDamageReceiver so it can be fetched and set as
        // the mech's smoke.
        Fresh.Add<ParticleEmitter>("mech");
        MechDamageReceiver mech = Fresh.Add<MechDamageReceiver>("mech");
        mech.smoke = (ParticleEmitter)mech.GetComponent(typeof(ParticleEmitter));
        mech.hitPoints = 20000;
        mech.useHitEffect = false;
        mech.gameObject.AddComponent<debug_mech_applydamage>();
        Fresh.Add<MechSpawner_script>("_SuperSpawner");
        GameObject node = WarMap.Path("debugs/node");
        Fresh.Add<debug_showdebugs>("debugs/show").debugs_node = node;
        GameObject panel = WarMap.Path(WarMap.Window + "/Panel_buttons");
        // The buttons panel starts at x -650, the position at which the cheat button is expected
        // to be shown.
        panel.transform.localPosition = new Vector3(-650, 0, 0);
        debug_showdebugs_button cheat = Fresh.Add<debug_showdebugs_button>("debugs/cheat");
        Fresh.Add<debugs_filesystem_DeleteData>("debugs/delete");
        PlayerPrefs.SetString("data_ES2", "save");
        Stuff.equip[11] = 5;
        // The points are read through the same expression used again after the cheat, so the check
        // depends only on their difference of 2000.
        int points = Stuff.equip[1] / 3 - 1287;

        // A click on the fire button is a one-frame press: the first frame has got and down set,
        // the next has both cleared and up set.
        EngineHost.ClickButton("fire");
        EngineHost.Step();
        Assert.True(fire.got && fire.down && !fire.up);
        EngineHost.Step();
        Assert.True(!fire.got && !fire.down && fire.up);

        // No damage lands in the first 8.2 s; by 9.2 s three hits of 150 have landed, leaving
        // 20000 - 450 = 19550.
        EngineHost.RunFor(8.2f);
        Assert.Equal(20000f, mech.hitPoints);
        EngineHost.RunFor(1f);
        Assert.Equal(20000f - 3 * 150, mech.hitPoints);

        // The show button is a sibling of the node, reached through the node's parent; each click
        // toggles the node.
        Fresh.Click(node.transform.parent.Find("show").gameObject);
        Assert.True(node.activeSelf);
        Fresh.Click(node.transform.parent.Find("show").gameObject);
        Assert.False(node.activeSelf);

        // Moving the panel to 0 hides the cheat button within 0.2 s, and moving it back to -650
        // shows it again, so the button follows the panel's position.
        panel.transform.localPosition = Vector3.zero;
        EngineHost.RunFor(0.2f);
        Assert.False(cheat.gameObject.activeSelf);
        panel.transform.localPosition = new Vector3(-650, 0, 0);
        EngineHost.RunFor(0.2f);
        Assert.True(cheat.gameObject.activeSelf);
        // One cheat click takes equip[11] from 5 to 4, sets equip[31] to 4 * 31 = 124 and adds
        // 2000 points.
        Fresh.Click(cheat.gameObject);
        Assert.Equal(4, Stuff.equip[11]);
        Assert.Equal(4 * 31, Stuff.equip[31]);
        Assert.Equal(points + 2000, Stuff.equip[1] / 3 - 1287);

        // The delete tool is expected to remove the data_ES2 key set at the start.
        Fresh.Click(WarMap.Path("debugs/delete"));
        Assert.False(PlayerPrefs.HasKey("data_ES2"));
        Assert.Empty(EngineHost.Errors);
    }
}
