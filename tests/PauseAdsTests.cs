/*
 * Builds mission, war-map and title scenes from bare components placed at the slash paths the game
 * scripts look up. It then drives them through the engine host with clicks, key presses and
 * stepped or timed frames. Static state in Stuff, VideoAds, Analytics and EngineHost carries
 * results between scripts and into the assertions, so each test resets with Fresh.Start before it
 * adds components or registers scenes. Level loads the mission scene through a registered builder
 * and hands back its pause button. Each test checks, at its end or on each pass, that the host
 * logged no errors.
 */
using EleckTek;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseAdsTests
{
    const string Cam = "Player/controlfreakA/controlfreakB/Weapon Camera";
    const string Anchor = "NGUI_root/Camera/Anchor";
    /// <summary>
    /// The pause menu panel path, built on Anchor so every menu child path shares the same prefix.
    /// </summary>
    const string Menu = Anchor + "/Panel_pause";

    /// <summary>
    /// Resolves a slash-separated scene path through WarMap.Path; used for panels and groups that
    /// the tests position or toggle rather than give a component.
    /// </summary>
    static GameObject Go(string path) => WarMap.Path(path);

    // A mission scene with what the pause, exit and revive scripts find by path.
    static button_pause Mission()
    {
        Fresh.Add<UnityAds_Control>("UnityAds");
        Fresh.Add<PauseController>("Pause Controller");
        Fresh.Add<timer>("Timer");
        Fresh.Add<PlayerHealth>("Player");
        Fresh.Add<DemoFppCharaJS>("Player/controlfreakA");
        Fresh.Add<UILabel>(Anchor + "/Panel_weapon/Button_reload/Label_ammo");
        Fresh.Add<UISprite>(Anchor + "/Panel_weapon/Button_reload/weapon_icon");
        Fresh.Add<UISprite>(Anchor + "/Panel_weapon/Button_next_gun/weapon_2nd");
        foreach (string input in new[] { "Reload", "Fire1", "SwitchWeapon" }) Fresh.Add<InputItem>("Manager/InputManager/" + input);
        // Slot 0 is set to gun1, the same name as the gun object added under GunMotion on the next
        // line.
        Stuff.weapons_equipped[0] = "gun1";
        Fresh.Add<GunScript>(Cam + "/GunMotion/gun1").gameObject.AddComponent<weapon_ammo_NGUI>();
        Fresh.Add<Camera>(Cam).gameObject.AddComponent<PlayerWeapons>();
        DeathEffects death = Fresh.Add<DeathEffects>(Cam + "/cam_animnode/mainCam");
        death.gameObject.AddComponent<Camera>();
        // The death camera's Animation gets a clip named Null and a default clip named die; the
        // revive test checks IsPlaying for both names, so both must exist.
        Animation cam = death.gameObject.AddComponent<Animation>();
        cam.AddClip(new AnimationClip(), "Null");
        cam.clip = new AnimationClip { name = "die" };
        // The revive panel is wired here because the revive test reads its y position after each
        // death and revival.
        death.panel_revive = Go(Anchor + "/Panel_revive");
        Fresh.Add<player_setup>("INIT");
        button_pause pause = Fresh.Add<button_pause>(Anchor + "/Panel/Button_pause");
        // Slider references are set by hand; the resume test moves these sliders and expects their
        // values in PlayerPrefs, on the player and on the cameras.
        pause.slider = Fresh.Add<UISlider>(Menu + "/slider_look");
        pause.slider_fov = Fresh.Add<UISlider>(Menu + "/slider_fov");
        pause.pause_panel = Go(Menu);
        Fresh.Add<button_pause_resume>(Menu + "/Button_resume");
        Fresh.Add<menu_keys>("menu_keys");
        return pause;
    }

    // The mission scene loaded as a mission of this type picked on the war map.
    static button_pause Level(string type)
    {
        button_pause pause = null;
        (Stuff.location, Stuff.mission_type) = ("postapo_cam4_level", type);
        // The closure assigns the local pause, so the value returned is whatever the builder
        // stored once the host has built the scene and run one Step.
        EngineHost.RegisterScene(Stuff.location, () => pause = Mission());
        Application.LoadLevel(Stuff.location);
        EngineHost.Step();
        return pause;
    }

    /// <summary>
    /// GameObject.Find by full path, then a cast; a missing object throws on the null result, while
    /// a missing component yields null.
    /// </summary>
    static T Get<T>(string path) where T : Component => (T)GameObject.Find(path).GetComponent(typeof(T));

    [Fact]
    public void PauseAndResumeHoldTheCountdownAndApplyTheSliders()
    {
        Fresh.Start();
        // A 120 s mission, so after 2 s of running the countdown should sit at 118 within a tenth
        // of a second.
        Stuff.mission_time = 120;
        button_pause pause = Level("TIME");
        // Registered so the load that follows mission completion at the end of the test has a
        // scene to go to.
        EngineHost.RegisterScene("mission_end", () => { });
        timer countdown = Get<timer>("Timer");
        EngineHost.RunFor(2f);
        Assert.InRange(countdown.time_remaining, 117.9f, 118.1f);

        // Pausing sets both pause flags, slows time to 0.0001 rather than 0, and stores the
        // remaining time in Stuff.time.
        Fresh.Click(pause.gameObject);
        Assert.True(Stuff.paused && Get<PauseController>("Pause Controller").paused);
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Equal(countdown.time_remaining, Stuff.time);
        // Sixty paused frames may move the countdown by at most 0.01 s, because timeScale is tiny
        // but not zero.
        EngineHost.Step(60);
        Assert.InRange(countdown.time_remaining, Stuff.time - 0.01f, Stuff.time);

        // Slider values are applied on resume: look 0.3 goes to look_pref and to the controller's
        // aimSensitivity, and fov slider 1 is saved raw under fov while both cameras end at 35.
        pause.slider.sliderValue = 0.3f;
        pause.slider_fov.sliderValue = 1f;
        Fresh.Click(GameObject.Find(Menu + "/Button_resume"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Get<PauseController>("Pause Controller").paused);
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("look_pref"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("fov"));
        Assert.Equal(0.3f, Get<DemoFppCharaJS>("Player/controlfreakA").aimSensitivity);
        Assert.Equal((35f, 35f), (Get<Camera>(Cam).fieldOfView, Get<Camera>(Cam + "/cam_animnode/mainCam").fieldOfView));
        EngineHost.RunFor(1f);
        Assert.False(Stuff.paused);
        // One second after resuming, the countdown is about one second below the value stored at
        // pause.
        Assert.InRange(countdown.time_remaining, Stuff.time - 1.05f, Stuff.time - 0.95f);

        // Escape pauses and resumes too; the settings slider starts from the saved look value.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step();
        Assert.True(Stuff.paused);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step();
        Assert.Equal(1f, Time.timeScale);
        settings_looksens_slider settings = Fresh.Add<settings_looksens_slider>("settings");
        settings.slider = Fresh.Add<UISlider>("settings/slider");
        EngineHost.Step();
        Assert.Equal(0.3f, settings.slider.sliderValue);
        // Clicking the settings object saves the slider's current 0.6 back to look_pref.
        settings.slider.sliderValue = 0.6f;
        Fresh.Click(settings.gameObject);
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("look_pref"));

        // When the board's time is up the mission is complete and the mission-end scene loads.
        EngineHost.RunFor(countdown.time_remaining);
        Assert.True(Stuff.mission_complete);
        // 3.1 s after completion the host has switched to mission_end.
        EngineHost.RunFor(3.1f);
        Assert.Equal("mission_end", Application.loadedLevelName);
        Assert.Equal(new string[0], EngineHost.Errors.ToArray());
    }

    /// <summary>
    /// Exiting after 1 s leaves energy at 9, and after 301 s at 8; in both cases slot 31 holds 31
    /// times slot 11, so the two slots move together.
    /// </summary>
    [Theory]
    [InlineData(1f, 9)]
    [InlineData(301f, 8)]                 // past the timer's 300 s: a WAVE mission's pause button stays
    public void ExitFromThePauseMenuSpendsEnergyOnlyAfter30Seconds(float played, int energy)
    {
        Fresh.Start();
        EngineHost.RegisterScene("war_map", () => { });
        Stuff.total_enemies = 10;
        button_pause pause = Level("WAVE");
        // The exit button and its top label are added after the level has loaded, under the pause
        // menu path.
        button_pause_exit exit = Fresh.Add<button_pause_exit>(Menu + "/Button_exit");
        exit.label_top = Fresh.Add<UILabel>(Menu + "/Label_top");
        EngineHost.RunFor(played);

        Fresh.Click(pause.gameObject);
        Assert.True(Stuff.paused);
        Fresh.Click(exit.gameObject);
        // Twelve frames are enough for the exit to finish and load war_map.
        EngineHost.Step(12);
        Assert.Equal("war_map", Application.loadedLevelName);
        Assert.True(Stuff.exit_mission);
        Assert.Equal(energy, Stuff.equip[11]);
        Assert.Equal(31 * energy, Stuff.equip[31]);
        // The exit reports in-game data and a progression event with value 0.
        Assert.Contains("SendInGameData", Analytics.events);
        Assert.Contains("SendProgression | 0", Analytics.events);
        Assert.Equal(new string[0], EngineHost.Errors.ToArray());
    }

    [Fact]
    public void ReviveInstantlyOrAfterAVideoAndDecliningFailsTheMission()
    {
        Fresh.Start();
        Stuff.mission_failed = Stuff.revive_menu = true; // as a declined mission left them
        Stuff.mission_time = 3.5f;                       // runs out after the give-up, before the end scene
        button_pause pause = Level("TIME");
        mission_end_updater_infinite end = null;
        EngineHost.RegisterScene("mission_end", () =>
        {
            end = Fresh.Wired<mission_end_updater_infinite>("stats");
            Fresh.Add<player_setup>("INIT");
        });
        // The revive panel is parked at y 1400; a death brings it to y 0 and a revival sends it
        // back.
        GameObject panel = Go(Anchor + "/Panel_revive");
        panel.transform.localPosition = new Vector3(0, 1400, 0);
        button_revive_yes_OLD instant = Fresh.Add<button_revive_yes_OLD>(Anchor + "/Panel_revive/Button_yes");
        button_revive_yes video = Fresh.Add<button_revive_yes>(Anchor + "/Panel_revive/Button_video");
        button_revive_no no = Fresh.Add<button_revive_no>(Anchor + "/Panel_revive/Button_no");
        // All three buttons share the one panel that DeathEffects moves.
        instant.panel_revive = video.panel_revive = no.panel_revive = panel;
        video.video_revive_button = true;
        PlayerHealth health = Get<PlayerHealth>("Player");
        DeathEffects death = Get<DeathEffects>(Cam + "/cam_animnode/mainCam");
        Animation cam = death.GetComponent(typeof(Animation)) as Animation;
        DemoFppCharaJS controls = Get<DemoFppCharaJS>("Player/controlfreakA");
        // The mission runs for one second before the first death.
        EngineHost.RunFor(1f);

        // Lethal damage must, within one frame, set dead and the revive-menu flag, play die,
        // disable the player controls, zero health and bring the panel to y 0.
        void Die()
        {
            GameObject.Find("Player").SendMessage("ApplyDamagetoPlayer", new object[] { 1000, false }); // any boxed number
            EngineHost.Step();
            Assert.True(death.dead && Stuff.revive_menu && cam.IsPlaying("die") && !controls.enabled);
            Assert.Equal(0f, health.health);
            Assert.Equal(0f, panel.transform.localPosition.y);
        }
        // Revival clears both flags, restores full health, re-enables controls, plays the Null
        // clip and parks the panel at 1400 again.
        void AssertRevived()
        {
            Assert.False(death.dead || Stuff.revive_menu || !controls.enabled);
            Assert.Equal(health.maxHealth, health.health);
            Assert.True(cam.IsPlaying("Null"));
            Assert.Equal(1400f, panel.transform.localPosition.y);
        }

        // The instant revive needs no video and takes effect on the click itself.
        Die();
        Fresh.Click(instant.gameObject);
        AssertRevived();

        Die();
        // The video revive shows one rewarded video and revives within 0.4 s, with revive_player
        // cleared afterwards.
        Fresh.Click(video.gameObject);
        Assert.Equal(new[] { "rewardedVideo" }, VideoAds.shown);
        EngineHost.RunFor(0.4f);
        AssertRevived();
        Assert.False(Stuff.revive_player);

        Die();
        VideoAds.result = VideoAdResult.Skipped;  // the offer comes back
        Fresh.Click(video.gameObject);
        EngineHost.Step();
        // A skipped video leaves the player dead, the panel shown and the pause button active.
        Assert.True(death.dead);
        Assert.Equal(0f, panel.transform.localPosition.y);
        Assert.True(pause.gameObject.activeSelf);
        // Declining fails the mission at once, and the pause button is hidden one frame later.
        Fresh.Click(no.gameObject);
        Assert.True(Stuff.mission_failed);
        EngineHost.Step();
        Assert.False(pause.gameObject.activeSelf);
        EngineHost.RunFor(3.1f);
        Assert.Equal("mission_end", Application.loadedLevelName);
        // The end scene's title reads Mission failed, so the failed flag survives the scene
        // change.
        Assert.Equal("Mission failed", end.title.text);
        Assert.Equal(new string[0], EngineHost.Errors.ToArray());
    }

    [Fact]
    public void TheVideoWrapperFollowsTheServiceAndPaysOnlyAWatchedVideo()
    {
        Fresh.Start();
        Fresh.Add<UnityAds_Control>("UnityAds");
        // One frame lets the wrapper poll the service and mark both the rewarded and the
        // interstitial video as ready.
        EngineHost.Step();
        Assert.True(Stuff.is_videoAd_ready && Stuff.is_videoAd_intsl_ready);

        // The interstitial shows the plain video placement and leaves ad_showing false after it
        // returns.
        UnityAds_Control.ShowVideo_Intsl();
        Assert.Equal(new[] { "video" }, VideoAds.shown);
        Assert.False(Stuff.ad_showing);

        // A skipped video pays nothing and leaves the repair flag to its panel; a watched one pays it once.
        Stuff.video_repair_armor = true;
        VideoAds.result = VideoAdResult.Skipped;
        UnityAds_Control.ShowVideo();
        // videoAd_closed is set even when the video was skipped.
        Assert.True(Stuff.videoAd_closed);
        Assert.False(Stuff.vidrepair_armor_complete);
        VideoAds.result = VideoAdResult.Finished;
        UnityAds_Control.ShowVideo();
        Assert.True(Stuff.vidrepair_armor_complete);

        // With no offer flagged the video is the free prize's.
        Stuff.video_repair_armor = false;
        UnityAds_Control.ShowVideo();
        Assert.True(Stuff.video_ad_started);
        // The free-prize path marks a video as started and sets vungle_step to 2.
        Assert.Equal(2, Stuff.vungle_step);

        // Once the service reports no video, the next frame clears both ready flags.
        VideoAds.available = false;
        EngineHost.Step();
        Assert.False(Stuff.is_videoAd_ready || Stuff.is_videoAd_intsl_ready);
        Assert.Equal(new string[0], EngineHost.Errors.ToArray());
    }

    [Fact]
    public void VideoOffersPayWithAVideoAndExplainWithout()
    {
        Fresh.Start();
        Fresh.Add<UnityAds_Control>("UnityAds");
        button_videoenergy energy = Fresh.Add<button_videoenergy>("map/Button_energy");
        energy.vid_status = Fresh.Add<UILabel>("map/Button_energy/Label");
        mission_helper_video helper = Fresh.Add<mission_helper_video>("map/Helper");
        helper.gameObject.AddComponent<AudioSource>();
        helper.item_sprite = Fresh.Add<UISprite>("map/Helper/item");
        helper.item_sprite_obj = helper.item_sprite.gameObject;
        helper.watch_text = Fresh.Add<UILabel>("map/Helper/Label");
        helper.star_prefab = EngineHost.Prefab("star");
        button_missionhelper helperButton = Fresh.Add<button_missionhelper>("map/Helper/Button");
        helperButton.missionhelper = helper;
        Video_control prize = Fresh.Add<Video_control>("map/Prize");
        prize.gameObject.AddComponent<AudioSource>();
        prize.video_ad_panel = Go("map/Prize_result");
        prize.group_ON = Go("map/Prize/on");
        prize.group_OFF = Go("map/Prize/off");
        prize.no_video_descrip = Fresh.Add<UILabel>("map/Prize/off/Label");
        prize.equip_sprite = Fresh.Add<UISprite>("map/Prize_result/item");
        prize.equip_sprite_obj = prize.equip_sprite.gameObject;
        prize.currency_sprite = Fresh.Add<UISprite>("map/Prize_result/currency");
        prize.currency_sprite_obj = prize.currency_sprite.gameObject;
        prize.amount_label = Fresh.Add<UILabel>("map/Prize_result/Label");
        Video_control_OLD older = Fresh.Add<Video_control_OLD>("map/Prize_old");
        older.vungle_button = Go("map/Prize_old/Button");
        older.group_ON = Go("map/Prize_old/on");
        older.group_OFF = Go("map/Prize_old/off");
        older.no_video_descrip = Fresh.Add<UILabel>("map/Prize_old/off/Label");
        // Energy starts at 8 and slot 31 at 248, which is 31 times 8, the same ratio the exit test
        // checks.
        Stuff.equip[11] = 8;
        Stuff.equip[31] = 248;

        // No video, then no internet: each offer says why and pays nothing.
        VideoAds.available = false;
        // After 0.7 s without video, the prize panel has switched to its off group.
        EngineHost.RunFor(0.7f);
        Assert.False(prize.group_ON.activeSelf);
        Assert.Equal(Language.Get("VIDEO_NOVIDEO"), prize.no_video_descrip.text);
        Fresh.Click(energy.gameObject);
        Fresh.Click(helperButton.gameObject);
        Assert.Equal(Language.Get("VIDEO_NOVIDEO"), energy.vid_status.text);
        Assert.Equal(Language.Get("VIDEO_NOVIDEO"), helper.watch_text.text);
        Application.internetReachability = NetworkReachability.NotReachable;
        Stuff.netVerified = "NotReachable";
        // After 4.1 s offline the energy label's earlier no-video text has been cleared.
        EngineHost.RunFor(4.1f);
        Assert.Equal("", energy.vid_status.text);
        Fresh.Click(energy.gameObject);
        // The offline text is the two error strings joined by a newline, shown alike by the energy
        // button, the prize panel and the old prize panel.
        string offline = Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET");
        Assert.Equal(offline, energy.vid_status.text);
        Assert.Equal(offline, prize.no_video_descrip.text);
        Assert.Equal(offline, older.no_video_descrip.text);
        Assert.False(older.vungle_button.activeSelf);
        // The old prize object is destroyed, so it plays no part in the online checks that follow.
        Object.Destroy(older.gameObject);
        // No energy was paid and no video was shown while the offers were unavailable.
        Assert.Equal(8, Stuff.equip[11]);
        Assert.Empty(VideoAds.shown);

        VideoAds.available = true;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Stuff.netVerified = "ReachableViaLocalAreaNetwork";
        // 0.6 s online turns the prize panel's on group back on.
        EngineHost.RunFor(0.6f);
        Assert.True(prize.group_ON.activeSelf);
        // The helper click stores pow plus the 1-based item index, for example item_select 0 gives
        // pow1; half a second later the watch label shows the item name and a star clone exists.
        Fresh.Click(helperButton.gameObject);
        Assert.True(Stuff.mission_helper_active);
        Assert.Equal("pow" + (helper.item_select + 1), Stuff.mission_helper);
        EngineHost.RunFor(0.5f);
        Assert.Equal(helper.item_name, helper.watch_text.text);
        Assert.NotNull(GameObject.Find("star(Clone)"));

        // The energy video pays one energy and 31 to slot 31, so 8 becomes 9 and 248 becomes 279;
        // a second click pays no more energy.
        Fresh.Click(energy.gameObject);
        Assert.Equal(9, Stuff.equip[11]);
        Assert.Equal(279, Stuff.equip[31]);
        Fresh.Click(energy.gameObject);
        Assert.Equal(9, Stuff.equip[11]);

        // The free-prize panel's watch button: one prize, written to the encoded totals.
        Fresh.Click(Go("map/Prize/on/Button").AddComponent<button_videoprize>().gameObject);
        // One frame later the prize flow is at vungle_step 4, has counted one view, moved the
        // result panel to (100, -20, -45) and logged one reward event.
        EngineHost.Step();
        Assert.Equal(4, Stuff.vungle_step);
        Assert.Equal(1, Stuff.ad_view_count);
        Assert.Equal(new Vector3(100, -20, -45), prize.video_ad_panel.transform.localPosition);
        Assert.Single(Analytics.events, e => e.StartsWith("SingleEvent | VideoReward:"));
        // Each pair of slots is checked against the other through fixed offsets and factors, so
        // whatever prize was drawn, both encoded copies must agree.
        Assert.Equal((Stuff.mg_bin_array[5] - 15987) / 7 + 1283, Stuff.mg_bin_array[4] / 9);
        Assert.Equal((Stuff.mg_bin_array[10] - 2763) / 13 + 1457, Stuff.mg_bin_array[7] / 6);
        // Four videos were shown across all the online clicks.
        Assert.Equal(4, VideoAds.shown.Count);
        Assert.Equal(new string[0], EngineHost.Errors.ToArray());
    }

    // The war map as load_ad, the house ad and the ad caches meet it on each visit.
    static void AdMap()
    {
        Fresh.Add<UnityAds_Control>("UnityAds");
        // load_ad and house_ad share the ads object, as do both ad caches.
        load_ad ad = Fresh.Add<load_ad>("ads");
        ad.panel_google = Go("UI/panel_google");
        ad.panel_house_ad = Go("UI/panel_house_ad");
        house_ad house = Fresh.Add<house_ad>("ads");
        house.panel_ad_texture = Fresh.Add<UITexture>("UI/panel_house_ad/texture");
        // The house ad holds both the texture and its transform, for the map panel and for the
        // exit screen.
        house.panel_ad_object = house.panel_ad_texture.transform;
        house.exit_ad_texture = Fresh.Add<UITexture>("UI/panel_exit/texture");
        house.exit_ad_object = house.exit_ad_texture.transform;
        Fresh.Add<cache_Chartboost_Applovin>("ads");
        Fresh.Add<cache_admob>("ads");
        Fresh.Add<cw>("UI/panel_exit/Button_ad");
        Fresh.Add<button_other_game>("UI/panel_exit/Button_other");
    }

    [Fact]
    public void WarMapVisitsShowAnAdEverySecondVisitAlternatingNetworks()
    {
        Fresh.Start();
        // AdMap runs on each war_map load, so every visit rebuilds the ad scripts while static
        // state in Stuff and the ad fakes carries over.
        EngineHost.RegisterScene("war_map", AdMap);
        var seen = new System.Collections.Generic.List<string>();
        for (int visit = 1; visit <= 9; visit++)
        {
            // From visit 7 the video service, the Chartboost cache and the AppLovin preload are
            // all empty, which leaves only the house ad.
            if (visit == 7)
            {
                VideoAds.available = false;
                ChartboostAndroid.cached.Clear();
                AppLovin.preloaded = false;
            }
            if (visit == 9)
            {
                Stuff.mg_bin_array[1] = 7123; // a paying player, set by the test only
                ChartboostAndroid.cached.Clear();
            }
            int before = Analytics.events.Count;
            Application.LoadLevel("war_map");
            EngineHost.RunFor(1.2f);
            // Keeps this visit's ad events with the 17-character prefix removed, leaving the
            // network name; names are joined by commas, and an empty string means no ad was shown.
            seen.Add(string.Join(",", Analytics.events.Skip(before).Where(e => e.StartsWith("SingleEvent | Ad:")).Select(e => e.Substring(17))));
            if (visit == 7) Assert.Equal(new Vector3(0, -35, -20), GameObject.Find("UI/panel_house_ad").transform.localPosition);
        }
        // Ads appear on visits 3, 5 and 7, moving from UnityAds to Chartboost and then to the
        // house ad; visit 9, odd like those, stays empty after the paying-player value.
        Assert.Equal(new[] { "", "", "UnityAds", "", "Chartboost", "", "HouseAd", "", "" }, seen);
        // The Chartboost cache ends empty, while AdMob reports ready.
        Assert.Empty(ChartboostAndroid.cached);
        Assert.True(AdMobAndroid.ready);

        // Between them the two exit-panel clicks open links ending in the exit house-ad id, log
        // two clicks on it, request quit and leave billing unbound.
        Fresh.Click(GameObject.Find("UI/panel_exit/Button_ad"));
        Fresh.Click(GameObject.Find("UI/panel_exit/Button_other"));
        Assert.True(EngineHost.QuitCalled && !GoogleIAB.bound);
        Assert.All(EngineHost.OpenedUrls, u => Assert.EndsWith("." + Stuff.housead_exit, u));
        Assert.Equal(2, Analytics.events.Count(e => e == "SingleEvent | ClickedHouseAd:" + Stuff.housead_exit));
        Assert.Equal(new string[0], EngineHost.Errors.ToArray());
    }

    [Fact]
    public void TheLikeRewardIsPaidOnceOnReturnAndThePanelsAndLinksWork()
    {
        Fresh.Start();
        facebook_button_open open = Fresh.Add<facebook_button_open>("map/Button_like");
        open.facebook_panel = Go("map/Panel_like").transform;
        open.earn_amnt = Fresh.Add<UILabel>("map/Button_like/Label");
        Fresh.Add<facebook_closepanel>("map/Panel_like/Button_close").facebook_panel = open.facebook_panel;
        appfocus_detector focus = Fresh.Add<appfocus_detector>("map/Panel_like/focus");
        focus.chaChing = Fresh.Add<ChaChing>("map/money");
        money_gold_earn_animator_ZO flash = Fresh.Add<money_gold_earn_animator_ZO>("map/money");
        flash.gameObject.AddComponent<AudioSource>();
        flash.colorflash = Fresh.Add<TweenColor>("map/money/flash");
        flash.money_background = Fresh.Add<Animation>("map/money/background").gameObject;
        focus.like_money = Fresh.Add<UILabel>("map/Panel_like/money");
        focus.like_descrip = Fresh.Add<UILabel>("map/Panel_like/descrip");
        focus.like_button = Go("map/Panel_like/Button_page");
        button_tapjoymenu freeGold = Fresh.Add<button_tapjoymenu>("map/Button_freegold");
        freeGold.panel_freegold = Go("map/Panel_freegold");
        freeGold.panel_freegold.transform.localPosition = new Vector3(0, 1900, 0);
        Fresh.Add<button_facebook_like>("map/Panel_freegold/Button_like").tapjoy_panel = freeGold.panel_freegold;
        googleplay_signin signin = Fresh.Add<googleplay_signin>("map/Panel_google");
        signin.buttontext = Fresh.Add<UILabel>("map/Panel_google/Button/Label");
        signin.message = Fresh.Add<UILabel>("map/Panel_google/message");
        signin.button_leaderboard = Go("map/Panel_google/Button_leaderboard");
        signin.leaderboardtext = Fresh.Add<UILabel>("map/Panel_google/leaderboard");
        signin.cloudtext = Fresh.Add<UILabel>("map/Panel_google/cloud");
        // After 0.6 s the like button shows the default 5000 reward, and sign-in shows its sign-in
        // text with the leaderboard button hidden.
        EngineHost.RunFor(0.6f);
        Assert.Equal("5000", open.earn_amnt.text);
        Assert.Equal(Language.Get("GOOGLEPLAY_SIGNIN"), signin.buttontext.text);
        Assert.False(signin.button_leaderboard.activeSelf);

        // The first open brings the like panel to (0, 0, -20).
        Fresh.Click(open.gameObject);
        Assert.Equal(new Vector3(0, 0, -20), open.facebook_panel.localPosition);
        Stuff.mg_bin_array[2] = 6527314; // liked, reward pending
        // With the like pending, opening places the panel at (3300, -1700, -20) instead, and close
        // moves it to (3200, -1500, -20).
        Fresh.Click(open.gameObject);
        Assert.Equal(new Vector3(3300, -1700, -20), open.facebook_panel.localPosition);
        Fresh.Click(GameObject.Find("map/Panel_like/Button_close"));
        Assert.Equal(new Vector3(3200, -1500, -20), open.facebook_panel.localPosition);
        // Focus is regained twice, yet the reward is paid once: slot 2 changes value and a single
        // FBLikeReward event is logged.
        for (int i = 0; i < 2; i++)
        {
            focus.gameObject.SendMessage("OnApplicationFocus", true);
            EngineHost.RunFor(0.6f);
        }
        Assert.Equal(4362631, Stuff.mg_bin_array[2]);
        // The 5000 reward lands in slot 5 and slot 4 in the same two forms the video prize test
        // compares.
        Assert.Equal(5000, (Stuff.mg_bin_array[5] - 15987) / 7);
        Assert.Equal((5000 + 1283) * 9, Stuff.mg_bin_array[4]);
        Assert.Single(Analytics.events, e => e == "SingleEvent | FBLikeReward");
        Assert.False(focus.like_button.activeSelf);
        Assert.Equal("ReachableViaLocalAreaNetwork", Stuff.netVerified);

        // Free gold opens its panel at y 0, and that panel's like button sends it back to 1900.
        Fresh.Click(freeGold.gameObject);
        Assert.Equal(0f, freeGold.panel_freegold.transform.localPosition.y);
        Fresh.Click(GameObject.Find("map/Panel_freegold/Button_like"));
        Assert.Equal(1900f, freeGold.panel_freegold.transform.localPosition.y);

        // Four links are opened across this test's clicks, ad_shown is set and quit was requested.
        Fresh.Click(Fresh.Add<button_rate>("map/Button_rate").gameObject);
        Fresh.Click(Fresh.Add<button_moregames_playhaven>("map/Button_more").gameObject);
        Fresh.Click(Fresh.Add<button_updateversion>("map/Button_update").gameObject);
        Assert.Equal(4, EngineHost.OpenedUrls.Count);
        Assert.True(Stuff.ad_shown && EngineHost.QuitCalled);

        // Once the GPGS flags show a signed-in player, the button reads sign-out and the
        // leaderboard button shows; clicking sets the message to three dots.
        Stuff.GPGS_initialized = Stuff.GPGS_loggedin = true;
        EngineHost.RunFor(0.2f);
        Assert.Equal(Language.Get("GOOGLEPLAY_SIGNOUT"), signin.buttontext.text);
        Assert.True(signin.button_leaderboard.activeSelf);
        Fresh.Click(signin.gameObject);
        Assert.Equal("...", signin.message.text);
        Assert.Equal(new string[0], EngineHost.Errors.ToArray());
    }

    [Fact]
    public void RemoteValuesReachTagManWhenServedAndShowTheUpdatePanel()
    {
        // A temporary container of four key=value lines; the loop runs once with it and once with
        // null, the unserved case.
        string container = Path.GetTempFileName();
        File.WriteAllLines(container, new[] { "FB_Like_reward=7000", "repair_cost_f=0.75", "goldreward_hard=0", "current_version=101" });
        foreach (string file in new[] { container, null })
        {
            Fresh.Start();
            TagManagerObject.ContainerFile = file;
            Fresh.Add<TagMan_Control>("TagManager");
            check_version_js check = Fresh.Add<check_version_js>("title/Panel_update");
            EngineHost.RunFor(1.1f);
            // Served values replace the defaults: like reward 7000 instead of 5000, repair cost
            // 0.75 instead of 0.5, version 101 instead of 0. goldreward_hard stays 1 although the
            // file gives 0, and FB_logreward_money, absent from the file, stays 10000.
            bool served = file != null;
            Assert.Equal(served ? 7000 : 5000, TagMan.FB_Like_reward);
            Assert.Equal(served ? 0.75f : 0.5f, TagMan.repair_cost_f);
            Assert.Equal(1, TagMan.goldreward_hard);
            Assert.Equal(10000, TagMan.FB_logreward_money);
            Assert.Equal(served ? 101 : 0, TagMan.current_version);
            // The update panel is at x 0 when version 101 is served and at x 2000 otherwise.
            Assert.Equal(served ? 0f : 2000f, check.transform.localPosition.x);
            Assert.Single(Analytics.events, e => e == "TagManValue | TagMan:FB_Like_reward | " + (served ? 7000 : 5000));
            // 26 TagManValue events are logged in both passes, the like reward's carrying its
            // current value.
            Assert.Equal(26, Analytics.events.Count(e => e.StartsWith("TagManValue | ")));
            Assert.Equal(new string[0], EngineHost.Errors.ToArray());
        }
        File.Delete(container);
    }
}
