/*
 * Loads the war map and the scenes around it through EngineHost. Checks the mission board,
 * starting a mission, saving and reloading, end-of-mission rewards, levelling up, the energy
 * meter, the weekend sale and the map panels. Board(level) clears state, sets the player level,
 * registers a "war_map" builder, loads it and runs one second so that starts and delayed calls
 * have happened. Points and money are paired with check copies, so SetPoints writes both and Money
 * decodes slot 5. Scenes a click or key loads are registered before the click so the load finds a
 * builder.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class WarMapTests
{
    /// <summary>
    /// Every board test goes through here; the Fresh.Start call inside means each board begins from
    /// cleared state.
    /// </summary>
    static _Mission_Generator Board(int level)
    {
        Fresh.Start();
        Stuff.player_level = level;
        EngineHost.RegisterScene("war_map", () => WarMap.Build());
        Application.LoadLevel("war_map");
        // One second of frames gives the generator time to build and label the locations.
        EngineHost.RunFor(1f);
        return (_Mission_Generator)GameObject.Find("mission_generator").GetComponent(typeof(_Mission_Generator));
    }

    /// <summary>
    /// Keeps the points and their check copy together: for p = 5000, equip[1] = 6287 * 3 = 18861.
    /// </summary>
    static void SetPoints(int p) { Stuff.mg_player_array[0] = p; Stuff.equip[1] = (p + 1287) * 3; }
    /// <summary>
    /// Reads only the slot-5 copy of money: (7 * m + 15987 - 15987) / 7 = m.
    /// </summary>
    static int Money() => (Stuff.mg_bin_array[5] - 15987) / 7;
    /// <summary>
    /// Text of the location's "Label" child, compared against the generated description.
    /// </summary>
    static string Label(GameObject go) => ((UILabel)go.transform.Find("Label").GetComponent(typeof(UILabel))).text;

    [Fact]
    public void BoardForALevel1AndALevel13Player()
    {
        _Mission_Generator low = Board(1);
        Assert.Empty(EngineHost.Errors);
        // Indices of the eight locations that are switched on.
        int[] shown = Enumerable.Range(0, 8).Where(i => low.locations[i].activeSelf).ToArray();
        Assert.Equal(2, shown.Length);
        // At level 1 only two locations show, both among 0 to 3, with 4 and 7 blocked and no boss.
        Assert.All(shown, i => Assert.InRange(i, 0, 3));
        Assert.True(low.location_4_blocker.activeSelf && low.location_7_blocker.activeSelf);
        Assert.DoesNotContain("BOSS", low.type_mission);
        Assert.All(shown, i => Assert.Equal(low.decription_mission_all[i], Label(low.locations[i])));
        // The level-1 top XP reward; every level-13 reward has to be higher.
        int lowBest = low.xp_reward_mission.Max();

        // Location 6 unlocked early through its equip slot is switched on and unblocked, even in a
        // scene that saved it hidden.
        _Mission_Generator unlocked = null;
        Stuff.equip[58] = 55;
        // This builder hides location 6 on purpose; with equip[58] = 55 the board switches it back
        // on and drops its blocker.
        EngineHost.RegisterScene("war_map", () => (unlocked = WarMap.Build()).locations[6].SetActive(false));
        Application.LoadLevel("war_map");
        EngineHost.RunFor(1f);
        Assert.True(unlocked.locations[6].activeSelf && !unlocked.location_6_blocker.activeSelf);

        _Mission_Generator high = Board(13);
        Assert.Empty(EngineHost.Errors);
        shown = Enumerable.Range(0, 8).Where(i => high.locations[i].activeSelf).ToArray();
        // At level 13 five locations show, never location 7, and locations 4 and 6 are unblocked.
        Assert.Equal(5, shown.Length);
        Assert.DoesNotContain(7, shown);
        Assert.False(high.location_4_blocker.activeSelf || high.location_6_blocker.activeSelf);
        Assert.True(high.location_7_blocker.activeSelf);
        Assert.Equal("BOSS", high.type_mission[high.boss_location]);
        Assert.Contains(high.boss_location, shown);
        // The boss location's first infantry entry is one of the boss prefabs.
        Assert.Contains(high.infantry_1_mission[high.boss_location].name, high.boss_array);
        Assert.Equal("The boss is coming!", high.boss_label.text);
        Assert.All(shown, i => Assert.Equal(high.decription_mission_all[i], Label(high.locations[i])));
        Assert.All(high.xp_reward_mission, xp => Assert.True(xp > lowBest));
        // Each mission type carries its own non-zero data; CLEAR missions also set their enemy
        // count to the clear count.
        for (int i = 0; i < 8; i++)
        {
            switch (high.type_mission[i])
            {
                case "WAVE": Assert.True(high.total_enemies_mission[i] > 0); break;
                case "TIME": Assert.True(high.time_mission[i] > 0); break;
                case "CLEAR":
                    Assert.Contains(high.clear_type_mission[i], new[] { "SNIPER", "VEHICLE", "AIRCRAFT" });
                    Assert.Equal(high.clear_total_mission[i], high.total_enemies_mission[i]);
                    // A VEHICLE target uses the TANK description key; SNIPER and AIRCRAFT use
                    // their own names.
                    Assert.Contains(Language.Get("MISSION_DESCRIP_TARGET_" + (high.clear_type_mission[i] == "VEHICLE" ? "TANK" : high.clear_type_mission[i])), high.decription_mission_all[i]);
                    break;
                case "DEFEND": Assert.True(high.defend_max_waves_mission[i] > 0 && high.defend_enemy_3_mission[i].name.StartsWith("defend_tank")); break;
            }
            Assert.True(high.cash_reward_mission[i] > 0 && high.vehicle_onscreen_mission[i] > 0);
        }

        // A language click (EN first, then RU) rebuilds the descriptions and relabels the shown
        // locations; the boss location now reads as one.
        string before = high.decription_mission_all[shown[0]];
        // Wired gives the button its label and GameObject fields as children named after them.
        change_language_button language = Fresh.Wired<change_language_button>("settings/Button_language");
        EngineHost.Step();
        Fresh.Click(language.gameObject);
        Fresh.Click(language.gameObject);
        EngineHost.Step();
        // Both language-change flags are cleared once the board has rebuilt its texts and labels.
        Assert.False(Stuff.language_has_changed_missiondescrip || Stuff.language_has_changed_mapicons);
        Assert.NotEqual(before, high.decription_mission_all[shown[0]]);
        Assert.All(shown, i => Assert.Equal(high.decription_mission_all[i], Label(high.locations[i])));
        Assert.Equal("Внимание! Враг приближается!  Идёт босс!", Label(high.locations[high.boss_location]));
    }

    [Fact]
    public void ASelectedLocationShowsTheMissionPanelAndBeginReachesItsLevelScene()
    {
        // At level 5 the board has a boss location, which is the one used here.
        _Mission_Generator board = Board(5);
        mission_select_texture_load screen = null;
        // Each scene the Begin click passes through is registered before the click.
        EngineHost.RegisterScene("mission_preloader", () => Fresh.Add<mission_preloader>("preloader"));
        EngineHost.RegisterScene("mission_loader", () =>
        {
            Fresh.Add<mission_loader_script>("loader");
            screen = Fresh.Wired<mission_select_texture_load>("level_picture");
        });
        // Level scenes only need to exist so that loading them succeeds.
        foreach (string scene in Mission_Selector_Infinite.level_scenes) EngineHost.RegisterScene(scene, () => { });
        int i = board.boss_location;
        Mission_Selector_Infinite selector = board.location_missionselector[i];
        GameObject begin = selector.mission_panel.transform.Find("Group_mission/Button_begin").gameObject;

        // The click brings the panel on screen with the location's description and loads nothing.
        (board.time_mission[i], board.enemy_win_points_mission[i]) = (150, 500);   // a boss has neither; any values are handed on
        // The click on the location only shows the panel; the loaded scene stays "war_map".
        UICamera.Click(board.locations[i]);
        EngineHost.Step(2);
        Assert.Equal(new Vector3(0, 0, -20), selector.mission_panel.transform.localPosition);
        Assert.Equal(board.decription_mission_all[i], selector.mission_descrip.text);
        Assert.Equal("war_map", Application.loadedLevelName);

        // At 0 energy the Begin button is hidden and starts nothing; with energy it starts the level.
        (Stuff.equip[11], Stuff.equip[31]) = (0, 0);
        // The panel needs 0.3 s to react to the energy change before the Begin button is checked.
        EngineHost.RunFor(0.3f);
        Assert.False(begin.activeInHierarchy);
        UICamera.Click(begin);
        EngineHost.Step(2);
        Assert.Equal("war_map", Application.loadedLevelName);
        (Stuff.equip[11], Stuff.equip[31]) = (1, 31);
        EngineHost.RunFor(0.3f);
        UICamera.Click(begin);
        EngineHost.Step(2);
        // After two frames the loader scene is up, and the mission's values are in Stuff.
        Assert.Equal("mission_loader", Application.loadedLevelName);
        Assert.Equal(("BOSS", board.mission_difficulty[i], board.mission_level[i]), (Stuff.mission_type, Stuff.difficulty, Stuff.mission_level));
        Assert.Equal((board.cash_reward_mission[i], board.xp_reward_mission[i], board.total_enemies_mission[i]), (Stuff.cash_reward, Stuff.xp_reward, Stuff.total_enemies));
        // The time and win points set on the boss mission are passed on as given.
        Assert.Equal((150f, 500f), (Stuff.mission_time, Stuff.enemy_win_points));
        Assert.Equal(board.decription_mission_all[i], Stuff.mission_title);
        // One frame lets the level picture's Start set the sprite and the red skulls.
        EngineHost.Step();
        Assert.Equal(Stuff.location, screen.level_sprite.spriteName);
        Assert.All(new[] { screen.skull1, screen.skull2, screen.skull3 }, s => Assert.Equal(new Color(1f, 20 / 255f, 20 / 255f, 1f), s.color));

        // About 5 s later the loader moves on to the level scene named in Stuff.location.
        EngineHost.RunFor(5.2f);
        Assert.Contains(Stuff.location, Mission_Selector_Infinite.level_scenes);
        Assert.Equal(Stuff.location, Application.loadedLevelName);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ASavedPlayerKeepsMoneyPointsGunAndHelmetAfterARestartUnderACommaDecimalCulture()
    {
        // The culture is saved so that the finally block can restore it for later tests.
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("ru-RU");   // the game ships Russian: 35,5
        try
        {
            Fresh.Start();
            SetPoints(5000);
            (Stuff.mg_bin_array[4], Stuff.mg_bin_array[5]) = ((750 + 1283) * 9, 7 * 750 + 15987);
            (Stuff.weapons_equipped[0], Stuff.items_list[7], Stuff.armor_store_stock[13]) = ("gun7", "s2", 35.5f);
            // Saves money, points, the gun, the upgrade and an armour value with a decimal part
            // while a comma culture is in force.
            MasterSave_ES2.Save();

            // Rerunning Stuff's static constructor reloads from the saved prefs, as a restart
            // would.
            Fresh.Rerun(typeof(Stuff)); // a new run of the game, PlayerPrefs kept
            Assert.Equal((750, 5000, (5000 + 1287) * 3), (Money(), Stuff.mg_player_array[0], Stuff.equip[1]));
            Assert.Equal(("gun7", null, "s2"), (Stuff.weapons_equipped[0], Stuff.weapons_equipped[1], Stuff.items_list[7]));
            // 35.5 survives the comma culture, and the armour stock array keeps its 27 entries.
            Assert.Equal((35.5f, 27), (Stuff.armor_store_stock[13], Stuff.armor_store_stock.Length));
        }
        finally
        {
            // Restored even when an assert fails, so no other test runs under ru-RU.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void MissionEndAddsRewardsForACompletedAndAFailedMission()
    {
        // Prepares a mission-end scene with fixed rewards; money and xp are what was earned during
        // the level.
        mission_end_updater_infinite End(bool complete, int money, int xp)
        {
            Fresh.Start();
            Stuff.mission_complete = complete;
            Stuff.mission_failed = !complete;
            Stuff.location = "postapo_cam4_level";
            (Stuff.difficulty, Stuff.mission_type, Stuff.cash_reward, Stuff.xp_reward) = (2, "WAVE", 500, 1000);
            (Stuff.level_money_earned, Stuff.level_xp, Stuff.level_kills, Stuff.level_headshots) = (money, xp, 12, 3);
            mission_end_updater_infinite end = Fresh.Wired<mission_end_updater_infinite>("stats");
            Fresh.Wired<mission_end_texture_load>("picture");
            player_setup boosts = Fresh.Add<player_setup>("INIT");
            (boosts.moneyboost_percent, boosts.xp_boost_percent) = (0.2f, 0.2f);
            return end;
        }

        // Completed: money 200 + 500 + 30 and 20 %, XP 300 + 0.6 * 1000 + 50 and 20 %, 1 gold (hard).
        mission_end_updater_infinite done = End(true, 200, 300);
        EngineHost.Step();
        Assert.Equal(876, Money());
        // The slot-4 copy of money agrees with slot 5: 876 + 1283.
        Assert.Equal(876 + 1283, Stuff.mg_bin_array[4] / 9);
        Assert.Equal(1140, Stuff.mg_player_array[0]);
        Assert.Equal((1140 + 1287) * 3, Stuff.equip[1]);
        // Slots 10 and 7 each decode to one gold.
        Assert.Equal(1, (Stuff.mg_bin_array[10] - 2763) / 13);
        Assert.Equal(1, Stuff.mg_bin_array[7] / 6 - 1457);
        Assert.Equal((1, 1, 12, 3), (Stuff.mg_player_array[12], Stuff.mg_player_array[16], Stuff.mg_player_array[2], Stuff.mg_player_array[3]));
        Assert.Equal(("12", "Bombed zone", "Mission complete", "= 876"), (done.kills_total.text, done.location.text, done.title.text, done.money_total.text));
        // Energy shows 9 after the completed mission.
        Assert.Equal(9, Stuff.equip[11]);
        Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 0 }, Stuff.current_missions_infinite);  // the level scene's area
        mission_end_texture_load picture = (mission_end_texture_load)GameObject.Find("picture").GetComponent(typeof(mission_end_texture_load));
        Assert.True(picture.ruinedcity.activeSelf && !picture.airbase.activeSelf);
        // The save string includes every value of mg_bin_array, comma-joined.
        Assert.Contains(string.Join(",", Stuff.mg_bin_array), PlayerPrefs.GetString("data_ES2"));
        Assert.Contains("SendProgression | 1140", Analytics.events);

        mission_end_nextbutton next = Fresh.Add<mission_end_nextbutton>("next");
        WarMap.Child(next.gameObject, "Label").AddComponent<UILabel>();
        EngineHost.Step();
        // 1140 points is enough for the next button to raise the player from level 1 to 2.
        Fresh.Click(next.gameObject);
        Assert.True(Stuff.player_level == 2 && Stuff.is_LevelUp);
        // The builder is registered after the click but before the Step that loads the war map.
        EngineHost.RegisterScene("war_map", () => { });
        EngineHost.Step();
        Assert.Equal("war_map", Application.loadedLevelName);
        Assert.Empty(EngineHost.Errors);

        // Failed, from 5000 points: half of (100 + 30) and 20 %, 0.75 of (100 + 50 and 20 %); no
        // gold, no completed mission, and one energy spent.
        End(false, 100, 100);
        SetPoints(5000);
        EngineHost.Step();
        // Failed: (100 + 30) * 1.2 = 156, halved to 78; XP 0.75 * (150 * 1.2) = 135, so 5000 + 135
        // = 5135.
        Assert.Equal(78, Money());
        Assert.Equal(5135, Stuff.mg_player_array[0]);
        Assert.Equal((5135 + 1287) * 3, Stuff.equip[1]);
        Assert.Equal(0, (Stuff.mg_bin_array[10] - 2763) / 13);
        Assert.Equal((1, 0), (Stuff.mg_player_array[12], Stuff.mg_player_array[16]));
        // Energy drops from 9 to 8, and the check copy becomes 8 * 31 = 248.
        Assert.Equal((8, 8 * 31), (Stuff.equip[11], Stuff.equip[31]));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void RankCrossesALevelBoundaryAndTheLevelUpUnlocksLocation4()
    {
        Fresh.Start();
        // 4800 points at level 3, just under the next level at 5000 as this test sets it up.
        SetPoints(4800);
        Stuff.player_level = 3;
        Stuff.mg_player_array[2] = 37;
        Stuff.mg_player_array[12] = 10;
        achievement_list[] rows = new[] { "total_kills_01", "missions_played_01" }.Select(name =>
        {
            GameObject row = WarMap.Path("achievements/" + name);
            foreach (string part in new[] { "Background_blue", "Background_grey" }) WarMap.Child(row, part);
            WarMap.Child(row, "Label_percent").AddComponent<UILabel>();
            return row.AddComponent<achievement_list>();
        }).ToArray();
        GameObject next = WarMap.Path("achievements/next");
        WarMap.Child(next, "Label").AddComponent<UILabel>();
        next.AddComponent<achievement_nextbutton>();
        EngineHost.Step();
        // With 37 kills and 10 missions played, the rows read 74% and 100%.
        Assert.Equal(("74%", "100%"), (rows[0].label_percent.text, rows[1].label_percent.text));
        // A finished achievement collapses its grey background to a width of 0.
        Assert.Equal(0f, rows[1].background_grey.localScale.x);

        SetPoints(5000);
        // At 5000 points the next button raises the level to 4 and saves.
        Fresh.Click(next);
        Assert.True(Stuff.player_level == 4 && Stuff.is_LevelUp);
        Assert.True(PlayerPrefs.HasKey("data_ES2"));

        GameObject star = EngineHost.Prefab("star");
        LevelUp_closepanel close = null;
        xp_check bar = null;
        GameObject buttons = null;
        EngineHost.RegisterScene("war_map", () =>
        {
            buttons = WarMap.Path("buttons");
            Fresh.Add<LevelUp_hideButtonPanel>("levelup").buttons_panel = buttons;
            close = Fresh.Wired<LevelUp_closepanel>("levelup/close");
            close.staranim_prefab = star;
            close.location_4.transform.position = new Vector3(3, 4, 0);
            GameObject xp = WarMap.Path("xp");
            WarMap.Child(xp, "Label_level").AddComponent<UILabel>();
            WarMap.Child(xp, "Label_xp").AddComponent<UILabel>();
            WarMap.Child(WarMap.Child(xp, "Progress_Bar"), "Label_xp_bar").AddComponent<UILabel>();
            xp.transform.Find("Progress_Bar").gameObject.AddComponent<UISlider>();
            bar = xp.AddComponent<xp_check>();
        });
        // The next button's load of "war_map" runs this builder; 0.4 s lets the level-up panel
        // move the buttons to x = -1400.
        EngineHost.RunFor(0.4f);
        Assert.Equal(-1400f, buttons.transform.localPosition.x);
        Assert.Equal(("4", "0 / 4000"), (bar.level.text, bar.xp_bar_label.text));

        // Closing the panel clears the level-up flag, sets equip[56] to 55 and spawns a star at
        // location 4's position.
        Fresh.Click(close.gameObject);
        EngineHost.RunFor(0.3f);
        Assert.False(Stuff.is_LevelUp);
        Assert.Equal(55, Stuff.equip[56]);
        GameObject shown = GameObject.Find("star(Clone)");
        Assert.Equal(new Vector3(3, 4, 0), shown.transform.position);
        // After the rename, a second clone would be the only "star(Clone)" left to find.
        shown.name = "shown star";
        // A second close spawns no star.
        Fresh.Click(close.gameObject);
        EngineHost.RunFor(0.3f);
        Assert.Null(GameObject.Find("star(Clone)"));

        // A tampered point count is repaired from its check copy and reported.
        Stuff.mg_player_array[0] = 999999;
        EngineHost.RunFor(0.5f);
        // Recovered from the check copy: 18861 / 3 - 1287 = 5000, and the level label stays 4.
        Assert.Equal(5000, Stuff.mg_player_array[0]);
        Assert.Equal("4", bar.level.text);
        Assert.Contains("SingleEvent | CheatTry:XP", Analytics.events);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void EnergyMeterAt0And9()
    {
        // Sets energy and its check copy, wires nine bar sprites, and runs half a second so the
        // meter reads them.
        energybar_meter Meter(int energy, int check)
        {
            Fresh.Start();
            (Stuff.equip[11], Stuff.equip[31]) = (energy, check);
            energybar_meter m = Fresh.Wired<energybar_meter>("energy");
            for (int i = 0; i < 9; i++) m.energybars[i] = WarMap.Child(m.gameObject, "bar" + i).AddComponent<UISlicedSprite>();
            EngineHost.RunFor(0.5f);
            return m;
        }
        // Cyan, the colour of a lit bar.
        Color lit = new Color32(0, 255, 255, 255);

        energybar_meter empty = Meter(0, 0);
        EngineHost.RunFor(0.5f);
        Assert.True(empty.Group_noEnergy.activeSelf && !empty.Group_mission.activeSelf);
        // Exactly one out-of-energy event after a full second at 0.
        Assert.Single(Analytics.events, "SingleEvent | Energy:OutOfEnergy");
        Assert.All(empty.energybars, b => Assert.NotEqual(lit, b.color));

        // 9 bars need the check copy 9 * 31 = 279.
        energybar_meter full = Meter(9, 279);
        Assert.True(!full.Group_noEnergy.activeSelf && full.Group_mission.activeSelf && !full.unlimited_label.activeSelf);
        Assert.All(full.energybars, b => Assert.Equal(lit, b.color));

        // A tampered count is repaired from its check copy (31 per bar).
        energybar_meter fixedUp = Meter(9, 3 * 31);
        // A check copy of 93 gives 93 / 31 = 3, so the count is set back from 9 to 3 and three
        // bars light.
        Assert.Equal(3, Stuff.equip[11]);
        Assert.Equal(3, fixedUp.energybars.Count(b => b.color.Equals(lit)));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void WeekendSaleShowsOnlyOnWeekendsForHighRanks()
    {
        Sale_Control Shop(int points, int day)
        {
            Fresh.Start();
            SetPoints(points);
            Sale_Control s = Fresh.Wired<Sale_Control>("shop");
            for (int i = 0; i < 8; i++)
            {
                s.normal_prices[i] = WarMap.Child(s.gameObject, "normal" + i);
                s.sale_prices[i] = WarMap.Child(s.gameObject, "sale" + i);
                s.strikeouts[i] = WarMap.Child(s.gameObject, "strike" + i);
            }
            // The day is set directly: 6 is Saturday, 1 is Monday and 0 is Sunday, following
            // DayOfWeek numbering.
            s.day_of_week = day;
            EngineHost.Step();
            return s;
        }

        // 40000 points on a Saturday brings up the sale.
        Sale_Control saturday = Shop(40000, 6);
        Assert.True(Stuff.sale_today);
        Assert.Equal((60f, 46f, -25f), (saturday.sale_title.transform.localScale.x, saturday.sale_prices[7].transform.localScale.x, saturday.normal_prices[7].transform.localPosition.y));

        Sale_Control monday = Shop(40000, 1);
        Assert.False(Stuff.sale_today);
        Assert.Equal((0f, 0f, 2000f), (monday.sale_title.transform.localScale.x, monday.strikeouts[0].transform.localScale.x, monday.sale_panel.transform.localPosition.y));
        // On a Sunday, 30000 points is not enough for the sale.
        Sale_Control lowRank = Shop(30000, 0);
        Assert.False(Stuff.sale_today);

        // sale_on shows the sale prices 0.3 s after its scene starts.
        Fresh.Add<sale_on>("sale_on").sale = lowRank;
        // sale_on switches the sale on after 0.3 s, so 0.4 s is past that delay.
        EngineHost.RunFor(0.4f);
        Assert.True(Stuff.sale_today);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void WarMapPanels()
    {
        Fresh.Start();
        Stuff.cloud_sync_notice = true;
        GameObject panel = WarMap.Path(WarMap.Window + "/Panel_buttons");
        // At x = -650 the button panel counts as on screen; moving it to 0 later shrinks the
        // icons.
        panel.transform.localPosition = new Vector3(-650, 0, 0);
        cloudsync_notice sync = Fresh.Wired<cloudsync_notice>(WarMap.Window + "/Panel_top_bar");
        sync.cloudsync_button = WarMap.Path(WarMap.Window + "/Panel_top_bar/Button_cloudsync_notice");
        hide_mapicons icons = Fresh.Wired<hide_mapicons>("map/location_00/mapicon");
        icons.gameObject.AddComponent<Animation>();
        foreach (string clip in new[] { "icon_shrink", "icon_grow" }) icons.animation.AddClip(new AnimationClip(), clip);
        blocker_reset_timer blocker = Fresh.Add<blocker_reset_timer>("map/location_04_blocker");
        // The blocker starts off screen, at the position it is later expected to return to.
        blocker.transform.localPosition = new Vector3(-2000, 0, -40);
        loading_symbol loading = Fresh.Wired<loading_symbol>("loading");
        UILabel date = Fresh.Add<UILabel>("date");
        date.gameObject.AddComponent<show_date>();
        exSpriteAnimation soldier = Fresh.Add<exSpriteAnimation>("soldier");
        soldier.gameObject.AddComponent<menu_playanim>();
        GameObject log = Fresh.Add<return_to_missionlog>("button_missionlog").gameObject;
        Fresh.Add<menu_keys_to_warmap>("keys");

        // The cloud-sync notice shows for 10 s; the map icons grow once it is gone.
        EngineHost.RunFor(1f);
        Assert.True(sync.cloudsync_button.activeSelf);
        Assert.Equal(("Cloud save...", "games_savedgames_green"), (sync.cloudsync_label.text, sync.cloudsync_sprite.spriteName));
        Assert.False(icons.icon_on);
        // After 11 s the notice is gone and the icons grow.
        EngineHost.RunFor(10f);
        Assert.False(sync.cloudsync_button.activeSelf);
        Assert.True(icons.icon_on && icons.label.activeSelf && icons.animation.IsPlaying("icon_grow"));
        // Moving the button panel away (equipment menu) shrinks them.
        panel.transform.localPosition = new Vector3(0, 0, 0);
        EngineHost.RunFor(0.3f);
        Assert.True(!icons.icon_on && !icons.label.activeSelf && icons.animation.IsPlaying("icon_shrink"));

        blocker.transform.localPosition = Vector3.zero;
        EngineHost.RunFor(1.3f);
        // Within 1.3 s the blocker is moved back to (-2000, 0, -40).
        Assert.Equal(new Vector3(-2000, 0, -40), blocker.transform.localPosition);

        Stuff.IAP_in_progress = true;
        EngineHost.RunFor(0.2f);
        Assert.True(loading.loading_object.activeSelf);
        // The date is shown as month/day/year in the current culture.
        Assert.Equal(DateTime.Now.ToString("MM/dd/yyyy"), date.text);
        Assert.True(soldier.IsPlaying("run_45R"));

        Fresh.Click(log);
        // The mission-log button records itself as the current button and sets both switch flags.
        Assert.True(Stuff.current_button == "button_missionlog" && Stuff.switched_button && Stuff.check_missions);

        EngineHost.RegisterScene("war_map", () => { });
        // Escape reloads the war map, which needs the builder registered just above.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(2);
        Assert.Equal("war_map", Application.loadedLevelName);
        Assert.Empty(EngineHost.Errors);
    }
}
