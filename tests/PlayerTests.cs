/*
 * Runs whole mission scenes through the EngineHost loop and checks the player's side of them:
 * enemy shots wearing armour, helmet and health, hits on the barrier, the HUD bars and labels, the
 * touch layout, buying and reloading clips, firing and switching guns, upgraded damage, how each
 * mission type ends, and the mission helpers. Each test calls Fresh.Start, writes the Stuff and
 * itemDB values the scene reads, then builds the scene with Mission or Level, whose first Step
 * runs player_setup on INIT. Shot, Hit, Soldier, Barrier and Money build the shared pieces. Most
 * tests end by asserting that EngineHost logged no errors.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The player's side of a mission: enemy fire on the player and the barrier, the HUD, the touch layout, buying ammo, the guns' fire, switch and store stats, the mission helper, and the mission's end.</summary>
public class PlayerTests
{
    /// <summary>
    /// Path of the weapon camera. The guns hang under its GunMotion child, and PlayerWeapons and
    /// the fire sound sit on it.
    /// </summary>
    const string P = "Player/controlfreakA/controlfreakB/Weapon Camera";
    /// <summary>
    /// Prefix of the HUD weapon panel. It ends in a slash, so child names are appended to it
    /// directly.
    /// </summary>
    const string W = "NGUI_root/Camera/Anchor/Panel_weapon/";

    /// <summary>The mission's player as the scene has it, its HUD weapon panel, the reload input and INIT.</summary>
    static PlayerHealth Mission(params string[] guns)
    {
        // Builds the objects under W that later asserts find by path: the ammo and buy labels,
        // both gun icons and the money sprite.
        foreach (string l in new[] { "Button_reload/Label_ammo", "Button_reload/Label_buyammo" }) Fresh.Add<UILabel>(W + l);
        Fresh.Add<UISprite>(W + "Button_reload/weapon_icon");
        Fresh.Add<UISprite>(W + "Button_next_gun/weapon_2nd");
        WarMap.Path(W + "Button_reload/sprite_money");
        // Tests drive these InputItems by setting down for a one-step press or got for a held
        // button.
        foreach (string input in new[] { "Reload", "Fire1", "SwitchWeapon" }) Fresh.Add<InputItem>("Manager/InputManager/" + input);
        // The player root carries the "Player" tag and a BoxCollider, and Hit and OnTriggerStay
        // hand that collider to the projectiles.
        PlayerHealth health = Fresh.Add<PlayerHealth>("Player");
        health.tag = "Player";
        health.gameObject.AddComponent<BoxCollider>();
        // controlfreakA starts at local height 2. The HUD test lowers it to 0.8 and expects the
        // crouch icon to show.
        Fresh.Add<DemoFppCharaJS>("Player/controlfreakA").transform.localPosition = new Vector3(0, 2, 0);
        // camshake_tankshell is the clip the first test expects to be playing after the heavy
        // hits. mainCam's default clip is named die.
        Fresh.Add<Animation>(P + "/cam_animnode").AddClip(new AnimationClip(), "camshake_tankshell");
        Animation cam = Fresh.Add<Animation>(P + "/cam_animnode/mainCam");
        cam.clip = new AnimationClip { name = "die" };
        cam.AddClip(new AnimationClip(), "Null");
        cam.gameObject.AddComponent<Camera>();
        cam.gameObject.AddComponent<DeathEffects>().panel_revive = WarMap.Path("NGUI_root/Camera/Anchor/Panel_revive");
        // Each name fills equipped slot i in order, and the HUD shows slot 0 as the main gun. The
        // digits after "gun" index itemDB: "gun7".Substring(3) is "7", so reloadspeed[7] becomes
        // 0.2 s.
        for (int i = 0; i < guns.Length; i++)
        {
            Stuff.weapons_equipped[i] = guns[i];
            itemDB.reloadspeed[int.Parse(guns[i].Substring(3))] = 0.2f;
            Fresh.Add<GunScript>(P + "/GunMotion/" + guns[i]);
            WarMap.Path(P + "/GunMotion/" + guns[i]).AddComponent<weapon_ammo_NGUI>();
        }
        // The weapon camera gets an AudioSource with a clip, a Camera and PlayerWeapons, added
        // once the guns exist under it.
        Fresh.Add<AudioSource>(P).clip = new AudioClip();
        WarMap.Path(P).AddComponent<Camera>();
        WarMap.Path(P).AddComponent<PlayerWeapons>();
        // player_setup on INIT is added last, and one Step starts everything built above. The
        // returned player therefore already holds the loaded health and armour.
        Fresh.Add<player_setup>("INIT");
        EngineHost.Step();
        return health;
    }

    /// <summary>The mission scene with one gun, loaded as a mission of this type picked on the war map.</summary>
    static void Level(string type, int enemies)
    {
        (Stuff.location, Stuff.mission_type, Stuff.total_enemies) = ("postapo_cam4_level", type, enemies);
        // The builder is registered under the location name, so LoadLevel builds a one-gun
        // mission. The following Step runs its start.
        EngineHost.RegisterScene(Stuff.location, () => Mission("gun1"));
        Application.LoadLevel(Stuff.location);
        EngineHost.Step();
    }

    /// <summary>An infantry soldier 10 m ahead of the weapon camera.</summary>
    static EnemyDamageReceiver Soldier()
    {
        // The soldier is placed 10 m along world forward from the weapon camera and given a
        // BoxCollider, in the line of the gun's fire.
        GameObject soldier = WarMap.Path("soldier");
        soldier.transform.position = GameObject.Find(P).transform.position + Vector3.forward * 10;
        soldier.AddComponent<BoxCollider>();
        return soldier.AddComponent<EnemyDamageReceiver>();
    }

    /// <summary>
    /// Builds a bare projectile of type T with the components it uses and sets its public damage
    /// field by reflection. Any field named explosivePrefab or explosion is pointed at the
    /// explosion prefab. T must have a public field named damage: otherwise GetField returns null
    /// and the SetValue call throws. One Step runs the projectile's start before it is returned.
    /// </summary>
    static T Shot<T>(float damage) where T : MonoBehaviour
    {
        GameObject shot = new GameObject("shot");
        shot.AddComponent<BoxCollider>();
        shot.AddComponent<Renderer>();
        shot.AddComponent<AudioSource>();
        shot.AddComponent<Rigidbody>();
        T s = shot.AddComponent<T>();
        typeof(T).GetField("damage").SetValue(s, damage);
        foreach (var f in typeof(T).GetFields().Where(f => f.Name == "explosivePrefab" || f.Name == "explosion"))
            f.SetValue(s, EngineHost.Prefab("explosion").transform);
        EngineHost.Step();
        return s;
    }

    /// <summary>
    /// Fakes a physics hit by sending OnCollisionEnter with a Collision whose collider is the
    /// target's own. The target therefore needs a Collider, as the player and the barrier wall both
    /// have.
    /// </summary>
    static void Hit(Component shot, Component target) =>
        shot.SendMessage("OnCollisionEnter", new Collision { collider = (Collider)target.GetComponent(typeof(Collider)) });

    /// <summary>
    /// Builds the barrier with damage_divider 1, its collider transform and five damage stages geo0
    /// to geo4. The wall is tagged "Barrier" and carries the receiver and a BoxCollider, and enemy
    /// shots are aimed at it.
    /// </summary>
    static barrier_health Barrier()
    {
        barrier_health barrier = Fresh.Add<barrier_health>("Barrier_System");
        barrier.damage_divider = 1;
        barrier.collider_transform = WarMap.Path("Barrier_System/collider").transform;
        for (int i = 0; i < 5; i++)
            barrier.damage_geo[i] = Fresh.Add<Renderer>("Barrier_System/geo" + i).gameObject;
        Fresh.Add<barrier_damage_receiver>("Barrier_System/wall").tag = "Barrier";
        WarMap.Path("Barrier_System/wall").AddComponent<BoxCollider>();
        return barrier;
    }

    /// <summary>
    /// Writes one amount into two slots in two different encodings, and asserts invert either one.
    /// Money(100) stores 1383 * 9 = 12447 and 700 + 15987 = 16687, and 12447 / 9 - 1283 gives back
    /// 100.
    /// </summary>
    static void Money(int m)
    {
        Stuff.mg_bin_array[4] = (m + 1283) * 9;
        Stuff.mg_bin_array[5] = 7 * m + 15987;
    }

    /// <summary>
    /// GameObject.Find returns null for a missing or inactive object, and the GetComponent call
    /// then throws.
    /// </summary>
    static T Get<T>(string path) where T : Component => (T)GameObject.Find(path).GetComponent(typeof(T));

    [Fact]
    public void EnemyFireWearsTheArmourThenHealthAndHitsTheBarrier()
    {
        Fresh.Start();
        Stuff.items_list[2 + 35] = "qv3";  // armor 2 owned, 8 of 50 hit points in stock
        Stuff.armor_store_stock[2] = 8;
        itemDB.maxhitpoints[2] = 50;
        barrier_health barrier = Barrier();
        PlayerHealth player = Mission("gun1");
        // Health starts at 100, and the armour loads its stock of 8 against its max of 50.
        Assert.Equal((8f, 50f, 100f), (player.armor_hitpoints, player.armor_max, player.health));

        Hit(Shot<enemy_bullet_damage>(10), player);          // armour takes its half: 5
        Assert.Equal((3f, 95f), (player.armor_hitpoints, player.health));
        Hit(Shot<enemy_bullet_tankshell>(20), player);       // only 3 left in the armour
        // The tank shell's half of 20 is 10, but the armour holds only 3. The armour empties and
        // health loses 20 - 3 = 17, going from 95 to 78.
        Assert.Equal((0f, 78f), (player.armor_hitpoints, player.health));
        enemy_bullet_grenade grenade = Shot<enemy_bullet_grenade>(20);
        Hit(grenade, player);                                // no armour: all of it
        enemy_bullet_grenade_sniper sniperGrenade = Shot<enemy_bullet_grenade_sniper>(8);
        Hit(sniperGrenade, player);
        // With no armour left, the grenade's 20 and the sniper grenade's 8 land whole on health:
        // 78 - 28 = 50.
        Assert.Equal(50f, player.health);
        Assert.True(Get<Animation>(P + "/cam_animnode").IsPlaying("camshake_tankshell"));

        // The homing missile hits through OnTriggerStay with the player's collider instead of
        // OnCollisionEnter, and takes 5 more.
        homing_missile_enemybullet missile = Shot<homing_missile_enemybullet>(5);
        missile.SendMessage("OnTriggerStay", player.GetComponent(typeof(Collider)));
        Assert.Equal(45f, player.health);
        // What hits the player explodes there and is gone: no second explosion or hit follows.
        EngineHost.Step();
        // A destroyed UnityEngine.Object converts to false, so this holds only once all three
        // projectiles are gone after the step.
        Assert.False(grenade || sniperGrenade || missile);
        // Both shots go at the wall, 30 by collision and 12 by trigger, 42 in all.
        Hit(Shot<enemy_bullet_damage>(30), barrier.transform.Find("wall"));
        Shot<homing_missile_enemybullet>(12).SendMessage("OnTriggerStay", barrier.transform.Find("wall").GetComponent(typeof(Collider)));
        EngineHost.Step();
        Assert.Equal(158, barrier.health);
        Assert.Equal(2, barrier.damage_level);
        // The player's health stays at 45, so the hits on the wall did not carry over to the
        // player.
        Assert.Equal(45f, player.health);
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
    }

    [Fact]
    public void HudFollowsHealthArmourHelmetAmmoAndCrouch()
    {
        Fresh.Start();
        Stuff.items_list[0 + 35] = "qv3";
        Stuff.armor_store_stock[0] = 40;
        itemDB.maxhitpoints[0] = 50;
        Stuff.items_list[1 + 48] = "b8l";    // helmet 1: stock and max at 1 + 13
        Stuff.armor_store_stock[14] = 10;
        itemDB.maxhitpoints[14] = 20;
        Stuff.weapon_ammo[3] = 45;
        itemDB.clipsize[3] = 30;
        // Each bar gets a UISlicedSprite on its own object and a label set by field. The asserts
        // read both the label text and the bar's x scale.
        bar_health_update hp = Fresh.Add<bar_health_update>("NGUI_root/Camera/Anchor/Panel_bars/bar_health");
        bar_armor_update arm = Fresh.Add<bar_armor_update>("NGUI_root/Camera/Anchor/Panel_bars/bar_armor");
        bar_helmet_update hel = Fresh.Add<bar_helmet_update>("NGUI_root/Camera/Anchor/Panel_bars/bar_helmet");
        foreach (Component bar in new Component[] { hp, arm, hel }) bar.gameObject.AddComponent<UISlicedSprite>();
        hp.label = Fresh.Add<UILabel>("NGUI_root/Camera/Anchor/Panel_bars/label_health");
        arm.armor_label = Fresh.Add<UILabel>("NGUI_root/Camera/Anchor/Panel_bars/label_armor");
        hel.helmet_label = Fresh.Add<UILabel>("NGUI_root/Camera/Anchor/Panel_bars/label_helmet");
        button_crouch_icon crouch = Fresh.Add<button_crouch_icon>("NGUI_root/Camera/Anchor/Button_crouch");
        crouch.crouch = WarMap.Path("NGUI_root/Camera/Anchor/Button_crouch/crouch");
        crouch.stand = WarMap.Path("NGUI_root/Camera/Anchor/Button_crouch/stand");
        PlayerHealth player = Mission("gun3", "gun7");
        // A second Step lets the bar and icon scripts update after the mission's first step.
        EngineHost.Step();

        Assert.Equal(("100/100", "40/50", "10/20"), (hp.label.text, arm.armor_label.text, hel.helmet_label.text));
        // A full bar is 200 wide and scales with its ratio: 40/50 of 200 is 160, and 10/20 of 200
        // is 100.
        Assert.Equal((200f, 160f, 100f), (hp.transform.localScale.x, arm.transform.localScale.x, hel.transform.localScale.x));
        // gun3's 45 stocked rounds fill a clip of 30 and leave 15 spare.
        Assert.Equal("30/15", Get<UILabel>(W + "Button_reload/Label_ammo").text);
        Assert.Equal(("gun3", "gun7"), (Get<UISprite>(W + "Button_reload/weapon_icon").spriteName, Get<UISprite>(W + "Button_next_gun/weapon_2nd").spriteName));
        Assert.True(crouch.stand.activeSelf);

        player.gameObject.SendMessage("ApplyDamagetoPlayer", new object[] { 60f, false }); // armour takes 30, helmet its last 10, health 20
        // The crouch icon follows the lowering of controlfreakA from local height 2 to 0.8.
        Get<DemoFppCharaJS>("Player/controlfreakA").transform.localPosition = new Vector3(0, 0.8f, 0);
        EngineHost.Step();
        Assert.Equal(("80/100", "10/50", "0/20"), (hp.label.text, arm.armor_label.text, hel.helmet_label.text));
        // 80/100 of 200 is 160, and 10/50 of 200 is 40. The emptied helmet bar has its sprite
        // disabled.
        Assert.Equal((160f, 40f), (hp.transform.localScale.x, arm.transform.localScale.x));
        Assert.False(hel.sprite_script.enabled);
        Assert.True(crouch.crouch.activeSelf && !crouch.stand.activeSelf);
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
    }

    [Fact]
    public void TouchButtonsTakeTheirLayoutScaledToTheScreen()
    {
        Fresh.Start();
        // The layout reads the static Screen size, so the finally block sets it to 1280 by 720 for
        // whatever runs next.
        try
        {
            Screen.width = 2560;
            Screen.height = 1600;
            foreach (string b in new[] { "Fire1", "Aim", "Reload", "Crouch" }) Fresh.Add<TouchButton>("Manager/InputManager/" + b);
            SelectTouch sw = Fresh.Add<SelectTouch>("Manager/InputManager/SwitchWeapon");
            TouchButton fire = Get<TouchButton>("Manager/InputManager/Fire1"), crouch = Get<TouchButton>("Manager/InputManager/Crouch");
            Fresh.Add<NGUI_setup_script>("NGUI_root/setup");
            // 0.4 s covers the setup script's first layout pass.
            EngineHost.RunFor(0.4f);

            // 160 px at 800 px height is 320 on 1600; centred then 1.35 half-heights right, 0.55 down
            Assert.Equal(new Vector2(320, 320), fire.dimensions);
            // At 2560 by 1600 the half sizes are 1280 and 800, so x = 1280 - 160 + 1080 = 2200 and
            // y = 800 - 160 - 440 = 200.
            Assert.Equal(new Vector2(1280 - 160 + 800 * 1.35f, 800 - 160 - 800 * 0.55f), fire.position);
            // On the same doubled scale the crouch button is 220 square and the switch control 200
            // by 160.
            Assert.Equal(new Vector2(220, 220), crouch.dimensions);
            Assert.Equal(new Vector2(200, 160), sw.dimensions);
            // The switch control's two positions share y = 800 - 80 - 680 = 40. They sit 200
            // either side of the centre less half the control's width: x 980 and 1480.
            Assert.Equal(new Vector2(1280 - 100 - 200, 800 - 80 - 680), sw.pos1);
            Assert.Equal(new Vector2(1280 - 100 + 200, 800 - 80 - 680), sw.pos2);

            Screen.width = 1280;   // the second pass, 2 s later, follows a new screen size
            Screen.height = 800;
            EngineHost.RunFor(2f);
            // At 1280 by 800 the fire button is back to 160.
            Assert.Equal(new Vector2(160, 160), fire.dimensions);

            // The tutorial's layout, wired to its buttons, runs once when it starts.
            Screen.width = 2560;
            Screen.height = 1600;
            // The tutorial script gets its buttons by field. On the doubled screen the fire button
            // returns to 320 within 0.3 s.
            NGUI_setup_script_Tutorial tutorial = WarMap.Path("NGUI_root/tutorial").AddComponent<NGUI_setup_script_Tutorial>();
            (tutorial.fire_button, tutorial.aim_button, tutorial.reload_button, tutorial.crouch_button, tutorial.prev_next_button) =
                (fire, Get<TouchButton>("Manager/InputManager/Aim"), Get<TouchButton>("Manager/InputManager/Reload"), crouch, sw);
            EngineHost.RunFor(0.3f);
            Assert.Equal(new Vector2(320, 320), fire.dimensions);
            Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
        }
        finally
        {
            Screen.width = 1280;
            Screen.height = 720;
        }
    }

    [Fact]
    public void ReloadButtonBuysAClipForTheGunAndReloadsItWhenEmpty()
    {
        Fresh.Start();
        Money(100);
        itemDB.ammo_cost[1] = 20;
        itemDB.clipsize[1] = 30;
        Stuff.items_list[1] = "s1";   // upgraded clip: 33 rounds
        PlayerHealth player = Mission("gun1");
        GameObject button = WarMap.Path(W + "Button_reload");
        button.AddComponent<AudioSource>().clip = new AudioClip();
        buy_ammo_ingame buy = button.AddComponent<buy_ammo_ingame>();
        GunScript gun = Get<GunScript>(P + "/GunMotion/gun1");
        UILabel ammo = Get<UILabel>(W + "Button_reload/Label_ammo");
        EngineHost.Step();
        // With no ammo stocked for gun1, the label reads 0/0 before buying.
        Assert.Equal("0/0", ammo.text);

        // One click spends the 20 clip cost, shows it on the buy label with the money sprite, and
        // presses Reload.
        Fresh.Click(button);
        // Both money encodings must agree after the buy: 100 - 20 = 80.
        Assert.Equal(80, Stuff.mg_bin_array[4] / 9 - 1283);
        Assert.Equal(80, (Stuff.mg_bin_array[5] - 15987) / 7);
        Assert.Equal("-20", Get<UILabel>(W + "Button_reload/Label_buyammo").text);
        Assert.True(GameObject.Find(W + "Button_reload/sprite_money") != null);
        Assert.True(Get<InputItem>("Manager/InputManager/Reload").down);
        // After the 0.2 s reload set in Mission, the 33 bought rounds show as 30 in the gun and 3
        // spare.
        EngineHost.RunFor(0.3f);
        Assert.Equal("30/3", ammo.text);
        // By 0.8 s the buy label has cleared and the Reload input is released again.
        EngineHost.RunFor(0.5f);
        Assert.Equal("", Get<UILabel>(W + "Button_reload/Label_buyammo").text);
        Assert.False(Get<InputItem>("Manager/InputManager/Reload").down);

        Money(10);                    // too little money: nothing changes
        Fresh.Click(button);
        EngineHost.Step();
        Assert.Equal((30f, 3), (gun.ammoLeft, gun.clips));
        // With 10 against a cost of 20, the first slot still decodes to 10.
        Assert.Equal(10, Stuff.mg_bin_array[4] / 9 - 1283);

        // Out of ammo with auto-buy on: the counter's radio buys a clip by itself.
        Money(100);
        Stuff.auto_buyammo = true;
        gun.ammoLeft = 0;
        gun.clips = 0;
        // radio_outofammo sits on the ammo label's object with an AudioSource and is wired to the
        // button's scale and the buy script.
        radio_outofammo radio = ammo.gameObject.AddComponent<radio_outofammo>();
        ammo.gameObject.AddComponent<AudioSource>();
        radio.buyammo_scale = button.AddComponent<UIButtonScale>();
        radio.buyammo_script = buy;
        // Within 4.5 s it buys one clip: the gun again holds 30 with 3 spare, the money is 80, and
        // out_of_ammo is cleared.
        EngineHost.RunFor(4.5f);
        Assert.Equal((30f, 3), (gun.ammoLeft, gun.clips));
        Assert.Equal(80, Stuff.mg_bin_array[4] / 9 - 1283);
        Assert.False(Stuff.out_of_ammo);
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
    }

    [Fact]
    public void LoadoutCarriesAmmoAndArmourIntoTheMissionAndBackOnExit()
    {
        Fresh.Start();
        Stuff.level_kills = 7;
        Fresh.Add<player_setup>("INIT");   // the mission-end scene: INIT without a player keeps the mission's counters
        EngineHost.Step();
        Assert.Equal(7, Stuff.level_kills);

        Fresh.Start();
        Stuff.level_kills = 7;
        Stuff.weapon_ammo[5] = 12;
        itemDB.clipsize[5] = 30;
        Stuff.items_list[3 + 35] = "qv3";
        Stuff.armor_store_stock[3] = 60;
        itemDB.maxhitpoints[3] = 60;
        // With a player present, the setup resets level_kills to 0. gun5's 12 stocked rounds go
        // into the gun with no spare clip, since 12 is under the clip size of 30.
        PlayerHealth player = Mission("gun5");
        Assert.Equal(0, Stuff.level_kills);
        GunScript gun = Get<GunScript>(P + "/GunMotion/gun5");
        Assert.Equal((12f, 0), (gun.ammoLeft, gun.clips));

        // 4 rounds are left. Of the 20 damage, half (10) comes off the 60-point armour.
        gun.ammoLeft = 4;              // shots fired
        player.gameObject.SendMessage("ApplyDamagetoPlayer", new object[] { 20f, false });
        // The exit button sits in a pause panel beside a PauseController, and war_map is
        // registered as an empty scene to load.
        Fresh.Add<EleckTek.PauseController>("Pause Controller");
        button_pause_exit exit = Fresh.Add<button_pause_exit>("NGUI_root/Camera/Anchor/Panel_pause/Button_exit");
        exit.label_top = Fresh.Add<UILabel>("NGUI_root/Camera/Anchor/Panel_pause/Label_top");
        EngineHost.RegisterScene("war_map", () => { });
        EngineHost.Step();
        Fresh.Click(exit.gameObject);
        // Within 0.5 s of the click the war map is loaded, and the stock holds what the mission
        // left: 4 rounds and 50 armour points.
        EngineHost.RunFor(0.5f);
        Assert.Equal("war_map", Application.loadedLevelName);
        Assert.Equal(4, Stuff.weapon_ammo[5]);
        Assert.Equal(50f, Stuff.armor_store_stock[3]);
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
    }

    [Fact]
    public void HeldFireShootsEveryFireRateSecondsKillsASoldierAndTheAmmoLabelDrops()
    {
        Fresh.Start();
        Stuff.items_list[1] = "s0";
        Stuff.weapon_ammo[1] = 15;                // the pistol: 15 rounds, 35 damage, a shot each 0.25 s
        Mission("gun1");
        EnemyDamageReceiver soldier = Soldier();
        InputItem fire = Get<InputItem>("Manager/InputManager/Fire1");
        EngineHost.Step();

        fire.got = true;                          // held, not pressed again
        EngineHost.RunFor(0.7f);                  // three shots: 105 of the soldier's 100
        fire.got = false;
        EngineHost.RunFor(0.5f);
        Assert.Equal(1, Stuff.level_infantry_kills);
        // 15 - 3 = 12 rounds left, with no spare clip.
        Assert.Equal("12/0", Get<UILabel>(W + "Button_reload/Label_ammo").text);
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
    }

    [Fact]
    public void TheSwitchInputMovesTheAmmoLabelAndIconsToTheOtherGun()
    {
        Fresh.Start();
        (Stuff.weapon_ammo[3], Stuff.weapon_ammo[7]) = (45, 20);
        Mission("gun3", "gun7");
        GunScript gun3 = Get<GunScript>(P + "/GunMotion/gun3");
        // Each call is a single press: down for one step, then up for one step.
        void Press(string input)
        {
            InputItem item = Get<InputItem>("Manager/InputManager/" + input);
            item.down = true;
            EngineHost.Step();
            item.down = false;
            EngineHost.Step();
        }
        gun3.ammoLeft = 10;
        Press("Reload");                          // put away before its 0.2 s reload ends
        Press("SwitchWeapon");
        // The label now shows gun7's 20 rounds with none spare, and the two icons swap places.
        Assert.Equal("20/0", Get<UILabel>(W + "Button_reload/Label_ammo").text);
        Assert.Equal(("gun7", "gun3"), (Get<UISprite>(W + "Button_reload/weapon_icon").spriteName, Get<UISprite>(W + "Button_next_gun/weapon_2nd").spriteName));
        Assert.Equal(1, Get<PlayerWeapons>(P).selectedWeapon);
        // GameObject.Find skips inactive objects, so the put-away gun3 yields null, which converts
        // to false.
        Assert.False(GameObject.Find(P + "/GunMotion/gun3"));

        Press("SwitchWeapon");                    // back: the dropped reload neither fired nor blocks
        Assert.Equal((10f, 15), (gun3.ammoLeft, gun3.clips));   // 45 rounds: a clip of 30 and 15 spare
        // One step of held fire shoots a single round, taking gun3 from 10 to 9.
        Get<InputItem>("Manager/InputManager/Fire1").got = true;
        EngineHost.Step();
        Get<InputItem>("Manager/InputManager/Fire1").got = false;
        Assert.Equal(9f, gun3.ammoLeft);
        Press("Reload");
        EngineHost.RunFor(0.3f);
        // The full reload moves all 15 spare rounds into the clip: 9 + 15 = 24, under the clip of
        // 30, leaving 0 spare.
        Assert.Equal((24f, 0), (gun3.ammoLeft, gun3.clips));
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
    }

    [Fact]
    public void AnUpgradedGunDealsMoreDamageThanTheSameGunAtS0()
    {
        // Each call starts a fresh mission with gun1 at the given level and one soldier. It fires
        // for one step and returns the hit points the soldier lost out of 100.
        float OneShot(string level)
        {
            Fresh.Start();
            (Stuff.items_list[1], Stuff.weapon_ammo[1]) = (level, 15);
            Mission("gun1");
            EnemyDamageReceiver soldier = Soldier();
            Get<InputItem>("Manager/InputManager/Fire1").got = true;
            EngineHost.Step();
            return 100 - soldier.hitPoints;
        }

        // The last argument compares to 3 decimal places, so 35 * 1.3 need only match to float
        // rounding.
        Assert.Equal(35f, OneShot("s0"), 3);
        Assert.Equal(35 * 1.3f, OneShot("s3"), 3);  // "s3": 1.3 times, as buy_ammo's clip
    }

    [Fact]
    public void DefendAndBossMissionsEndByTheirOwnGoalsAndADefendIsLostByThePointsThatGetThrough()
    {
        (bool, bool) End(string type, int enemies, Action play)
        {
            // Runs a mission of the given type and enemy count with enemy_win_points 100 and lets
            // play add enemies. It then waits 1.1 s, past the defender's 1 s run, and returns the
            // complete and failed flags.
            Fresh.Start();
            Stuff.enemy_win_points = 100;
            Level(type, enemies);
            play();
            EngineHost.RunFor(1.1f);
            return (Stuff.mission_complete, Stuff.mission_failed);
        }
        EnemyDamageReceiver Defender(float hitPoints)   // the last spawn, through after 1 s
        {
            // A soldier on a spline at speed 1, flagged as the last spawn, with the given hit
            // points.
            GameObject soldier = new GameObject("defend_soldier");
            soldier.AddComponent<SWS.splineMove>().speed = 1;
            EnemyDamageReceiver health = soldier.AddComponent<EnemyDamageReceiver>();
            health.hitPoints = hitPoints;
            soldier.AddComponent<defend_enemy_control>().last_spawn = true;
            return health;
        }
        // 1000 damage is well above the 100 and 99 hit points used here.
        object[] kill = { 1000f, false };

        Assert.Equal((false, true), End("DEFEND", 2, () => Defender(100)));    // its 100 points reach the limit
        Assert.Equal((true, false), End("DEFEND", 2, () => Defender(99)));     // the last spawn is through
        Assert.Equal((true, false), End("DEFEND", 1, () => Defender(100).ApplyDamage(kill)));  // every enemy counted
        // Killing a plain soldier does not end a boss mission.
        Assert.Equal((false, false), End("BOSS", 1, () => Soldier().ApplyDamage(kill)));
        // The boss is added to the scene End left behind. With its shield disabled it dies to the
        // same 1000 damage, and the mission completes on the next step.
        GameObject boss = WarMap.Path("boss");
        WarMap.Child(boss, "shield").AddComponent<boss_shield>().enabled = false;
        boss.AddComponent<EnemyDamageReceiver>().ApplyDamage(kill);
        EngineHost.Step();
        Assert.True(Stuff.mission_complete);
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));
    }

    [Fact]
    public void AWaveMissionEndsAtTheBoardsKillCountAndItsMoneyHelperPaysInTheMissionEndSceneAndABarrierHelperKeepsTheFullBar()
    {
        Fresh.Start();
        (Stuff.mission_helper, Stuff.mission_helper_active) = ("pow4", true);
        (Stuff.mission_complete, Stuff.level_done_playing) = (true, true);      // as the last mission left them
        (Stuff.items_list[1], Stuff.weapon_ammo[1]) = ("s0", 15);
        // Set by the mission_end builder once that scene loads.
        mission_end_updater_infinite end = null;
        EngineHost.RegisterScene("mission_end", () =>
        {
            end = Fresh.Wired<mission_end_updater_infinite>("stats");
            Fresh.Add<player_setup>("INIT");      // the end scene's own INIT, without a player
        });
        // Level clears the flags left over from the last mission and keeps the helper active, as
        // the next assert shows.
        Level("WAVE", 1);
        Soldier();
        EngineHost.Step();
        Assert.True(Stuff.mission_helper_active && !Stuff.mission_complete);
        Get<InputItem>("Manager/InputManager/Fire1").got = true;
        EngineHost.RunFor(0.7f);                  // three shots: the board's one kill
        Get<InputItem>("Manager/InputManager/Fire1").got = false;
        // The kill completes the mission at once. The 12 rounds left are written back to
        // weapon_ammo, and the ammo label is cleared.
        Assert.Equal((true, 12, ""), (Stuff.mission_complete, Stuff.weapon_ammo[1], Get<UILabel>(W + "Button_reload/Label_ammo").text));
        // The level stays loaded at first, and mission_end loads within the next 3.1 s.
        Assert.Equal(Stuff.location, Application.loadedLevelName);
        EngineHost.RunFor(3.1f);
        Assert.Equal("mission_end", Application.loadedLevelName);
        // The end screen shows the title and the money with the pow4 helper's 25 percent, and the
        // helper is used up.
        Assert.Equal(("Mission complete", "30+25%"), (end.title.text, end.money.text));
        Assert.False(Stuff.mission_helper_active);
        Assert.True(!EngineHost.Errors.Any(), string.Join("\n", EngineHost.Errors));

        // Starts over with the pow6 helper and a barrier. Once the mission starts, the barrier bar
        // reads 250/250 at the full scale of 200, and the helper is used up.
        Fresh.Start();
        (Stuff.mission_helper, Stuff.mission_helper_active) = ("pow6", true);
        Barrier();
        bar_barrier_update bar = Fresh.Add<bar_barrier_update>("bar_barrier");
        bar.gameObject.AddComponent<UISlicedSprite>();
        bar.helmet_label = Fresh.Add<UILabel>("bar_barrier/label");
        Mission("gun1");
        Assert.Equal(("250/250", 200f), (bar.helmet_label.text, bar.transform.localScale.x));
        Assert.False(Stuff.mission_helper_active);
    }
}
