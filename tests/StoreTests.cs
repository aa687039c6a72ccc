/*
 * Drives the store, loadout, armour-repair and bank screens through a fresh engine per test, then
 * checks what each screen shows and what each click does to the shared static game state. Each
 * test calls Fresh.Start first and builds its objects under WarMap paths with the helpers here. It
 * then sets Stuff fields and advances frames with EngineHost.Step or RunFor before asserting.
 * Money is kept in three slots that must agree: SetMoney writes all three, and Money reads each
 * back, so a test can see that a purchase changed every one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests
{
    /// <summary>
    /// Every store object in these tests lives below this window path.
    /// </summary>
    const string W = WarMap.Window;
    /// <summary>
    /// Prefix for the gun page's children; the trailing slash lets relative names such as
    /// "Buttons/Label_title" be appended directly.
    /// </summary>
    const string G = W + "/Panel_store_all/Group_guns/";

    /// <summary>
    /// Writes one amount into all three money slots, two of them encoded. For m = 1000, slot 4 gets
    /// 2283 * 9 = 20547 and slot 5 gets 7000 + 15987 = 22987. Money() decodes them as 20547 / 9 -
    /// 1283 = 1000 and (22987 - 15987) / 7 = 1000. Setting only the player slot would leave the
    /// three disagreeing.
    /// </summary>
    static void SetMoney(int m)
    {
        Stuff.mg_bin_array[4] = (m + 1283) * 9;
        Stuff.mg_bin_array[5] = 7 * m + 15987;
        Stuff.mg_player_array[10] = m;
    }

    // The money as each of its three slots tells it.
    static int[] Money() => new[] { Stuff.mg_bin_array[4] / 9 - 1283, (Stuff.mg_bin_array[5] - 15987) / 7, Stuff.mg_player_array[10] };

    /// <summary>
    /// Shorthand for WarMap.Path, used where a test needs the object itself rather than a component
    /// on it.
    /// </summary>
    static GameObject At(string path) => WarMap.Path(path);

    /// <summary>
    /// The clip carries only a name, which is enough for Animation.IsPlaying checks by name.
    /// </summary>
    static AnimationClip Clip(string name) => new AnimationClip { name = name };

    // The store's gun page as its Start finds it, and a ray target named like the scene's guns.
    static DUU_store_database_guns GunPage()
    {
        // These labels get real UILabel components because the page writes text into them and the
        // asserts read that text back.
        foreach (string l in new[] { "Buttons/Label_title", "Buttons/Button_buy/Label", "Buttons/Button_buy/Label_buy", "Buttons/Button_locked/Label_level",
            "Buttons/Button_gold_buy/Label", "gun_info/Button_buy_ammo/Label_price", "gun_info/Label_ammo" })
            Fresh.Add<UILabel>(G + l);
        Fresh.Add<UISprite>(G + "Buttons/weapon_image");
        // Five star sprites, star_0 to star_4; the tests count how many have alpha 1 to get the
        // number of lit stars.
        for (int i = 0; i < 5; i++) Fresh.Add<UISprite>(G + "Buttons/Star_level/star_" + i);
        // These objects only need to exist for the page to find them; the asserts read their
        // active state.
        foreach (string p in new[] { "Buttons/Button_maxed", "Buttons/padlock", "gun_info/Label_accuracy", "gun_info/Label_clip", "gun_info/Label_reloadspeed" })
            At(G + p);
        // Six bars of three parts each gives 18 plain objects.
        foreach (string bar in new[] { "damage", "accuracy", "range", "firerate", "clip", "reloadspeed" })
            foreach (string part in new[] { "default", "Background", "upgrade" })
                At(G + "gun_info/bar_" + bar + "/" + part);
        // The page component goes on last, after every child it looks up is in place, and before
        // any Step lets its Start run.
        return Fresh.Add<DUU_store_database_guns>(G + "store_ray");
    }

    /// <summary>
    /// A collider at z = -5 puts the object in front of the ray, and its name picks the item:
    /// "gun07" selects item 7. The ammo test moves one target to z = 5 so that another target at -5
    /// is selected instead.
    /// </summary>
    static GameObject Target(string name)
    {
        GameObject target = new GameObject(name);
        target.AddComponent<BoxCollider>();
        target.transform.position = new Vector3(0, 0, -5);
        return target;
    }

    [Fact]
    public void ItemNamesFollowTheLanguage()
    {
        Fresh.Start();
        change_language_button language = Fresh.Add<change_language_button>("settings/Button_language");
        language.language_text = Fresh.Add<UILabel>("settings/Button_language/Label");
        language.button_english_sub = At("settings/Button_english_sub");
        // One Step lets the button start before it is clicked.
        EngineHost.Step();
        // Reaching Russian takes two clicks; itemDB's names for items 85 and 1 are then checked in
        // that language.
        Fresh.Click(language.gameObject);
        Fresh.Click(language.gameObject);
        Assert.Equal("RU", Stuff.current_language);
        Assert.Equal("Макс. здоровье", itemDB.name[85]);
        Assert.Equal("Пистолет", itemDB.name[1]);
        // Any error logged during the frames fails the test, even when the visible results are
        // right.
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void GunPageShowsEachStateOfTheGunInFrontOfTheRay()
    {
        Fresh.Start();
        DUU_store_database_guns page = GunPage();
        GameObject target = Target("gun07");
        // Level 6 is this gun's unlock level, as the locked case below shows with "Requires level
        // 6".
        Stuff.player_level = 6;
        Stuff.weapon_ammo[7] = 90;

        // Owned at upgrade k: the next step costs P + 0.2 k cash price (P 7800, cash 26000), k stars lit.
        int[] prices = { 7800, 13000, 18200, 23400, 28600 };
        // The upgrade cost for k is 7800 + 0.2 * k * 26000; for k = 2 that is 7800 + 10400 =
        // 18200, which matches prices[2].
        for (int k = 0; k < 5; k++)
        {
            // The "s" + k entry marks item 7 as owned at upgrade k.
            Stuff.items_list[7] = "s" + k;
            // The page re-reads the ray target and item state on each frame, so every change needs
            // a Step before the asserts.
            EngineHost.Step();
            Assert.Equal("Carbine", page.title.text);
            Assert.Equal("gun07", Stuff.selected_item);
            Assert.Equal(prices[k], Stuff.price);
            Assert.Equal("" + prices[k], page.buybutton_text.text);
            Assert.Equal("Upgrade", page.buybutton_label.text);
            // A star counts as lit when its alpha is exactly 1.
            Assert.Equal(k, new[] { page.star_0, page.star_1, page.star_2, page.star_3, page.star_4 }.Count(s => s.color.a == 1));
            Assert.True(page.buybutton.activeSelf && page.buyammo.activeSelf && !page.maxed_out.activeSelf);
            Assert.Equal("Ammo: 90", page.ammo_text.text);
        }

        // With "5mi" the page shows the maxed-out state: no buy button and all five stars lit.
        Stuff.items_list[7] = "5mi";
        EngineHost.Step();
        Assert.True(page.maxed_out.activeSelf && !page.buybutton.activeSelf);
        Assert.Equal(5, new[] { page.star_0, page.star_1, page.star_2, page.star_3, page.star_4 }.Count(s => s.color.a == 1));

        // Not owned at a level that allows it: a buy button at the cash price, no stars, no ammo.
        Stuff.items_list[7] = null;
        // With no entry for item 7, the page treats the gun as not owned.
        EngineHost.Step();
        Assert.Equal("Buy", page.buybutton_label.text);
        Assert.Equal("26000", page.buybutton_text.text);
        // While showing the cash price, the page also puts the gun's gold price, 55, in
        // Stuff.gold.
        Assert.Equal(55, Stuff.gold);
        Assert.True(page.buybutton.activeSelf && !page.star_level.activeSelf && !page.buyammo.activeSelf && !page.locked_button.activeSelf);

        // Below its level: locked, with the gold price as the way round.
        Stuff.player_level = 5;
        // One level under the unlock level turns the page to its locked layout.
        EngineHost.Step();
        Assert.True(page.locked_button.activeSelf && page.padlock.activeSelf && page.gold_buy_button.activeSelf && !page.buybutton.activeSelf);
        Assert.Equal("Requires level 6", page.lockedlevel_text.text);
        Assert.Equal("55", page.goldbutton_text.text);

        // Gold only (unlock level 100).
        target.name = "gun34";
        // Only the target's name changes; the page picks up item 34 on the next frame without the
        // target moving.
        EngineHost.Step();
        Assert.Equal("Ion Blaster", page.title.text);
        Assert.True(page.gold_buy_button.activeSelf && !page.locked_button.activeSelf && !page.buybutton.activeSelf);
        Assert.Equal("400", page.goldbutton_text.text);

        // With nothing in front of the ray, the title is emptied.
        target.SetActive(false);
        EngineHost.Step();
        Assert.Equal("", page.title.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void BuyAmmoTakesTheMoneyFromEverySlotAndAddsAnUpgradedClip()
    {
        Fresh.Start();
        DUU_store_database_guns page = GunPage();
        GameObject gun7 = Target("gun07");
        Stuff.items_list[7] = "s2";
        Stuff.weapon_ammo[7] = 10;
        // GunPage already created this button as the parent of Label_price, so Find returns that
        // object.
        GameObject button = GameObject.Find(G + "gun_info/Button_buy_ammo");
        button.AddComponent<buy_ammo>();
        // SetMoney runs before the Step, so the page and the buy button see 1000 in every slot.
        SetMoney(1000);
        EngineHost.Step();

        // Ammo price 160; a clip of 30 at upgrade 2 gives 36 rounds.
        Fresh.Click(button);
        // 1000 - 160 = 840 in each slot, and 10 + 36 = 46 rounds.
        Assert.Equal(new[] { 840, 840, 840 }, Money());
        Assert.Equal(46, Stuff.weapon_ammo[7]);
        // The ammo label only shows the new count after the next frame.
        EngineHost.Step();
        Assert.Equal("Ammo: 46", page.ammo_text.text);

        // One below the price: the click changes neither money nor ammo.
        SetMoney(159);
        Fresh.Click(button);
        Assert.Equal(new[] { 159, 159, 159 }, Money());
        Assert.Equal(46, Stuff.weapon_ammo[7]);

        // An exact balance is enough: 160 - 160 = 0 in every slot, and 46 + 36 = 82 rounds.
        SetMoney(160);
        Fresh.Click(button);
        Assert.Equal(new[] { 0, 0, 0 }, Money());
        Assert.Equal(82, Stuff.weapon_ammo[7]);

        // The page moves on to an owned melee item (id 62): the button stays, and its ammo costs nothing.
        Stuff.items_list[62] = "s0";
        // Moving gun07 behind the camera frees the ray for the new target at z = -5.
        gun7.transform.position = new Vector3(0, 0, 5);
        Target("gun62");
        EngineHost.Step();
        Assert.Equal("gun62", Stuff.selected_item);
        // On the melee item the click leaves all three slots at 0.
        Fresh.Click(button);
        Assert.Equal(new[] { 0, 0, 0 }, Money());

        GameObject screen = At(W + "/Panel_store_all/Panel_buy");
        GameObject no = At(W + "/Panel_store_all/Panel_buy/Button_no");
        // The "no" button is wired to the buy screen it hides.
        no.AddComponent<buy_no>().buy_screen = screen;
        Fresh.Click(no);
        Assert.False(screen.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void LoadoutBuysWithMoneyStarsTheItemUnlocksSlotsAndEquipsOwnedItems()
    {
        Fresh.Start();
        // Root path of the loadout panel.
        const string L = W + "/Panel_loadout";
        loadout_switch_inventory_ZO loadout = Fresh.Add<loadout_switch_inventory_ZO>(L);
        upgrade_animation_all stars = Fresh.Add<upgrade_animation_all>("UI_Root/Camera/star_effects");
        // An audio clip is needed so stars.audio.isPlaying can turn true.
        stars.gameObject.AddComponent<AudioSource>().clip = new AudioClip();
        stars.star_effect = EngineHost.Prefab("star_effect");
        loadout.star_animation = stars;
        GameObject equ3 = At(L + "/UIPanel_equ/UIGrid_equ/equ3");
        // The star effect is expected to spawn at this position.
        equ3.transform.position = new Vector3(1, 2, 0);
        GameObject buyEqu3 = At(L + "/UIPanel_equ/UIGrid_equ/equ3/buttons/Button_buy");
        buyEqu3.AddComponent<equipmenu_buy_equips>();
        GameObject buyPow2 = At(L + "/UIPanel_tech/UIGrid_tech/pow2/buttons/Button_buy");
        buyPow2.AddComponent<equipmenu_buy_equips>();
        GameObject lockSlot = At(L + "/slots/slot_3_lock");
        // The slot lock needs the loadout script to unlock the slot.
        lockSlot.AddComponent<Loadout_UnlockSlot>().loadout_script = loadout;
        GameObject pickGun7 = At(L + "/UIPanel_inv/UIGrid_inv/gun7/buttons/Button_equip");
        pickGun7.AddComponent<equipmenu_equip_equips>();
        GameObject pickGun9 = At(L + "/UIPanel_inv/UIGrid_inv/gun9/buttons/Button_equip");
        pickGun9.AddComponent<equipmenu_equip_equips>();
        UISlicedSprite[] rows = new UISlicedSprite[3];
        // Rows at heights 0, 0.6 and 0.9 end with alphas 1, 0.5 and 0 in the check at the end.
        float[] heights = { 0, 0.6f, 0.9f };
        for (int i = 0; i < 3; i++)
        {
            GameObject row = At(L + "/UIPanel_equ/row_" + i);
            row.transform.position = new Vector3(0, heights[i], 0);
            rows[i] = row.AddComponent<UISlicedSprite>();
            row.AddComponent<equipmenu_alpha_fix>();
        }
        // 10000 covers the 5000 purchase but not the 6000 one after it.
        SetMoney(10000);
        Stuff.weapons_equipped[0] = "gun1";
        // Items 1 and 7 are owned and item 9 has no entry, which decides which equip clicks take
        // effect.
        Stuff.items_list[1] = "s0";
        Stuff.items_list[7] = "s1";
        EngineHost.Step();

        // equ3 is item 77 at 5000; its count sits in equip[5] with the check copy equip[25] = 25 * equip[5].
        Fresh.Click(buyEqu3);
        // 10000 - 5000 = 5000 in each slot; one item gives equip[5] = 1, and equip[25] = 25 * 1 =
        // 25.
        Assert.Equal(new[] { 5000, 5000, 5000 }, Money());
        Assert.Equal(1, Stuff.equip[5]);
        Assert.Equal(25, Stuff.equip[25]);
        // The star effect and its sound appear only after two frames.
        EngineHost.Step(2);
        GameObject star = GameObject.Find("star_effect(Clone)");
        Assert.NotNull(star);
        Assert.Equal(equ3.transform.position, star.transform.position);
        Assert.True(stars.audio.isPlaying);

        // pow2 (item 86, 6000) is more than is left.
        Fresh.Click(buyPow2);
        // 6000 is more than the 5000 left, so money and equip[16] both stay unchanged.
        Assert.Equal(new[] { 5000, 5000, 5000 }, Money());
        Assert.Equal(0, Stuff.equip[16]);

        Fresh.Click(lockSlot);
        // Unlocking the slot hides the lock object.
        Assert.False(lockSlot.activeSelf);

        Fresh.Click(pickGun7);
        EngineHost.Step();
        // Equipping gun7 puts it first and moves gun1 to the second place.
        Assert.Equal(new[] { "gun7", "gun1" }, Stuff.weapons_equipped);
        Fresh.Click(pickGun9);
        EngineHost.Step();
        // gun9 has no items_list entry, so equipping it changes nothing.
        Assert.Equal(new[] { "gun7", "gun1" }, Stuff.weapons_equipped);

        // The list fades out towards its top edge.
        Assert.Equal(new[] { 1f, 0.5f, 0f }, rows.Select(r => (float)System.Math.Round(r.color.a, 3)));
        Assert.Empty(EngineHost.Errors);
    }

    /// <summary>
    /// Root path of the armour store.
    /// </summary>
    const string A = W + "/Panel_store_armor";

    // The armour page of the store (object 4, owned) with its video-repair control.
    static repair_button_video_control ArmorRepair()
    {
        GameObject panel = At(A);
        // Object 4 in category "arm" is the armour piece the repair tests damage.
        DUU_store_database_armor page = Fresh.Add<DUU_store_database_armor>(A + "/armor_04");
        page.object_ID = 4;
        page.category = "arm";
        page.repairbutton = At(A + "/Button_repair");
        repair_button_video_control control = Fresh.Add<repair_button_video_control>(A + "/repair_control");
        control.database_store = page;
        control.armor_store_panel = panel;
        control.repair_button = page.repairbutton;
        control.watchvideo_button = At(A + "/Button_watchvideo");
        // The video button is linked back to the control it reports to.
        control.watchvideo_button.AddComponent<button_repairvideo>().repairvideo_control = control;
        control.video_amount = Fresh.Add<UILabel>(A + "/Button_watchvideo/Label_amount");
        control.watch_video = Fresh.Add<UILabel>(A + "/Button_watchvideo/Label_watch");
        Fresh.Add<UnityAds_Control>("UnityAds");
        Stuff.items_list[39] = "qv3";
        return control;
    }

    [Fact]
    public void FinishedVideoRepairsTheDamagedArmorByTheAmountShown()
    {
        Fresh.Start();
        repair_button_video_control control = ArmorRepair();
        DUU_store_database_armor page = control.database_store;

        // Full armor: no repair, no video.
        Stuff.armor_store_stock[4] = itemDB.maxhitpoints[4];
        // Two frames let the control decide which buttons to show.
        EngineHost.Step(2);
        Assert.False(page.repairbutton.activeSelf);
        Assert.False(control.watchvideo_button.activeSelf);

        // 50 of 130 hit points is in the 15-40 % band: three videos' worth, repaired to 50 %.
        Stuff.armor_store_stock[4] = 50;
        // 50 out of 130 hit points brings up the video button with an amount of 3.
        EngineHost.Step(2);
        Assert.True(control.watchvideo_button.activeSelf);
        Assert.Equal("3", control.video_amount.text);
        Assert.Equal("Watch video", control.watch_video.text);

        Fresh.Click(control.watchvideo_button);
        Assert.Contains("rewardedVideo", VideoAds.shown);
        // After 3.5 s the video has finished and the repair has been applied: 50 of 130 hit points
        // becomes 65, which is 50 % of 130.
        EngineHost.RunFor(3.5f);
        Assert.Equal(65f, Stuff.armor_store_stock[4]);
        // The completion flag is cleared once the repair is applied, and animate_star is set to
        // 100.
        Assert.False(Stuff.vidrepair_armor_complete);
        Assert.Equal(100, Stuff.animate_star);

        // No new ad is ready when the repair video closes: the repair still comes once one is.
        Stuff.armor_store_stock[4] = 50;
        EngineHost.Step(2);
        Fresh.Click(control.watchvideo_button);
        // No ad is available while the repair video plays out.
        VideoAds.available = false;
        EngineHost.RunFor(3.5f);
        VideoAds.available = true;
        EngineHost.Step(2);
        // The repair to 65 still happens once an ad is available again, and the label is back to
        // "Watch video".
        Assert.Equal(65f, Stuff.armor_store_stock[4]);
        Assert.Equal("Watch video", control.watch_video.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ASkippedEnergyVideoLeavesTheNextVideoToTheRepair()
    {
        Fresh.Start();
        repair_button_video_control control = ArmorRepair();
        button_videoenergy energy = Fresh.Add<button_videoenergy>(W + "/Button_energy");
        energy.vid_status = Fresh.Add<UILabel>(W + "/Button_energy/Label");
        (Stuff.equip[11], Stuff.equip[31]) = (3, 93);
        Stuff.armor_store_stock[4] = 50;
        EngineHost.Step(2);

        // The energy video is skipped; every later video finishes.
        VideoAds.result = VideoAdResult.Skipped;
        Fresh.Click(energy.gameObject);
        VideoAds.result = VideoAdResult.Finished;
        Fresh.Click(control.watchvideo_button);
        EngineHost.RunFor(3.5f);
        // The finished video repairs the armour, and energy stays at 3: the skipped energy video
        // neither added energy nor took the reward from the repair.
        Assert.Equal(65f, Stuff.armor_store_stock[4]);
        Assert.Equal(3, Stuff.equip[11]);
    }

    [Fact]
    public void BankPanelsOpenAndCloseAndEarnedMoneyFlashesUnpaid()
    {
        Fresh.Start();
        Transform bank = At(W + "/Panel_bank").transform, iap = At(W + "/Panel_IAP").transform;
        Transform combo = At(W + "/Panel_combopack").transform, free = At(W + "/Panel_freegold").transform;
        GameObject first = At(W + "/Panel_firstpurch_bonus");
        GameObject screen = At(W + "/Panel_store_all/Panel_buy");
        Animation guns = At(W + "/Panel_store_all/Panel_store_guns").AddComponent<Animation>();
        guns.clip = Clip("store_slide");

        // The add-money button of the buy screen: the store slides away and the bank opens.
        GameObject add = At(W + "/Panel_store_all/Panel_buy/Button_add_money");
        // The object is inactive while its components are added and wired; it is activated
        // afterwards so they wake with all their fields set.
        add.SetActive(false);
        button_addmoney addmoney = add.AddComponent<button_addmoney>();
        add.AddComponent<UIButtonPlayAnimation_DUU>();
        show_bank_open open = add.AddComponent<show_bank_open>();
        addmoney.buy_screen = screen;
        addmoney.store_guns = guns;
        (open.IAP_panel, open.bank_panel, open.freegold_panel, open.combopack_panel) = (iap, bank, free, combo);
        open.panel_confirmation_money = At(W + "/Panel_confirm_money");
        open.panel_confirmation_gold = At(W + "/Panel_confirm_gold");
        add.SetActive(true);
        GameObject packs = At(W + "/Panel_bank/Button_IAP_packs");
        // The IAP-packs button opens the same four panels as the add-money button.
        show_bank_open openPacks = packs.AddComponent<show_bank_open>();
        (openPacks.IAP_panel, openPacks.bank_panel, openPacks.freegold_panel, openPacks.combopack_panel) = (iap, bank, free, combo);
        openPacks.panel_confirmation_money = open.panel_confirmation_money;
        openPacks.panel_confirmation_gold = open.panel_confirmation_gold;
        GameObject closeBank = At(W + "/Panel_bank/Button_close");
        closeBank.AddComponent<show_bank_close>().bank_panel = bank;
        GameObject closeIap = At(W + "/Panel_IAP/Button_close");
        closeIap.AddComponent<show_IAPpanel_close>().IAP_panel = iap;
        GameObject closeCombo = At(W + "/Panel_combopack/Button_close");
        closeCombo.AddComponent<show_combopack_close>().combopack_panel = combo;
        GameObject closeFirst = At(W + "/Panel_firstpurch_bonus/Button_close");
        closeFirst.AddComponent<button_close_firstpurchase>().firstpurchase_panel = first;
        // bank_gold backs the decoy checks at the end of this test.
        bank_gold decoys = Fresh.Add<bank_gold>("bank_gold");
        EngineHost.Step();

        // store_name tells the add-money button which store panel to slide away.
        Stuff.store_name = "Panel_store_guns";
        Fresh.Click(add);
        Assert.True(guns.IsPlaying("store_slide"));
        Assert.False(screen.activeSelf);
        // The bank opens at (0, 0, -20), and the first-purchase bonus panel comes on screen with
        // it.
        Assert.Equal(new Vector3(0, 0, -20), bank.localPosition);
        Assert.Equal(new Vector3(0, -30, -45), first.transform.localPosition);
        Assert.Equal("Panel_store", Stuff.store_back_button);
        Fresh.Click(closeFirst);
        // Closing the bonus panel moves it up to y = 1400.
        Assert.Equal(1400f, first.transform.localPosition.y);
        Fresh.Click(packs);
        Assert.Equal(new Vector3(0, 0, -20), combo.localPosition);
        Fresh.Click(closeCombo);
        Fresh.Click(closeIap);
        Fresh.Click(closeBank);
        // Each close button sends its panel to its own off-screen position.
        Assert.Equal(new Vector3(-2000, -1200, -20), combo.localPosition);
        Assert.Equal(new Vector3(1700, -1800, -20), iap.localPosition);
        Assert.Equal(new Vector3(1700, 900, -20), bank.localPosition);

        // Money display: a rise flashes the background and plays the cash sound.
        money_gold_earn_animator display = Fresh.Add<money_gold_earn_animator>("UI_Root/Camera/money_display");
        // An audio clip lets the display's audio report isPlaying.
        display.gameObject.AddComponent<AudioSource>().clip = new AudioClip();
        display.money_background = At("UI_Root/Camera/money_display/background");
        display.money_background.AddComponent<Animation>().clip = Clip("flash");
        // The first frame records the current money; the rise of 500 on the next frame starts the
        // flash and the sound.
        EngineHost.Step();
        Stuff.mg_player_array[10] += 500;
        EngineHost.Step();
        Assert.True(display.money_background.animation.IsPlaying("flash"));
        Assert.True(display.audio.isPlaying);

        // A reward that calls ChaChing runs the top bar's flash, animation and sound for a second.
        money_gold_earn_animator_ZO topbar = Fresh.Add<money_gold_earn_animator_ZO>("UI_Root/Camera/money_topbar");
        topbar.gameObject.AddComponent<AudioSource>().clip = new AudioClip();
        topbar.colorflash = topbar.gameObject.AddComponent<TweenColor>();
        // The colour flash starts disabled, so being enabled later shows the flash ran.
        topbar.colorflash.enabled = false;
        topbar.money_background = At("UI_Root/Camera/money_topbar/background");
        topbar.money_background.AddComponent<Animation>().clip = Clip("flash");
        appfocus_detector like = Fresh.Add<appfocus_detector>("UI_Root/Camera/facebook");
        // The detector is linked to the top bar's ChaChing, which runs the flash, the animation
        // and the sound.
        like.chaChing = topbar.gameObject.AddComponent<ChaChing>();
        like.like_money = Fresh.Add<UILabel>("UI_Root/Camera/facebook/Label_money");
        like.like_descrip = Fresh.Add<UILabel>("UI_Root/Camera/facebook/Label_descrip");
        like.like_button = At("UI_Root/Camera/facebook/Button_like");
        // After this write the detector runs ChaChing within 0.6 s.
        Stuff.mg_bin_array[2] = 6527314;
        EngineHost.RunFor(0.6f);
        Assert.True(topbar.colorflash.enabled);
        Assert.True(topbar.money_background.animation.IsPlaying("flash"));
        Assert.True(topbar.audio.isPlaying);
        // By 1.7 s in total the colour flash is disabled again.
        EngineHost.RunFor(1.1f);
        Assert.False(topbar.colorflash.enabled);

        // The decoy slots change with every draw; nothing marks a purchase as paid.
        Assert.Equal(Stuff.mg_bin_array[11] / 1367 * 20 + 1000, Stuff.mg_bin_array[3]);
        Assert.Equal(decoys.gold * 1367, Stuff.mg_bin_array[11]);
        // Slot 1 stays 0 after all these clicks.
        Assert.Equal(0, Stuff.mg_bin_array[1]);
        Assert.Empty(EngineHost.Errors);
    }
}
