/*
 * Sets the font and localized text of a large set of UILabel references on a map screen, following
 * the language the Language class reports. Start applies the language once. Update watches the
 * shared static Stuff.language_has_changed flag, so a language switch raised anywhere is applied
 * on the next frame. RefreshLanguage works in two passes: it first picks one font for the current
 * language code and gives it to every label, then writes text looked up by key through
 * Language.Get, sometimes with a fixed suffix added. The labels are dereferenced with no null
 * checks, so they have to be linked in the Inspector before Start runs.
 */
using System;
using PauseControllerDLL;
using UnityEngine;

[Serializable]
public class localization_map_ES2 : MonoBehaviour
{
    /// <summary>
    /// Each UILabel field is a scene reference set in the Inspector. RefreshLanguage gives all of
    /// them the selected font, and most of them also a localized text.
    /// </summary>
    public UILabel sidemenu_store;

    public UILabel sidemenu_equip;

    public UILabel sidemenu_bank;

    public UILabel sidemenu_stats;

    public UILabel sidemenu_moregames;

    public UILabel maptop_free;

    /// <summary>
    /// The same MAP_TOP_LEVEL key also fills LEVELUP_LEVEL, so both labels always show the same
    /// word.
    /// </summary>
    public UILabel maptop_level;

    public UILabel storefront_selectcategory;

    public UILabel storefront_weapons;

    public UILabel storefront_armor;

    public UILabel storefront_equipment;

    public UILabel store_bank;

    public UILabel STORE_GUNS;

    public UILabel STORE_SNIPERRIFLES;

    public UILabel STORE_HEAVYGUNS;

    public UILabel STORE_ALIENGUNS;

    public UILabel store_armor;

    public UILabel store_helmets;

    public UILabel store_equipment;

    public UILabel store_powerups;

    /// <summary>
    /// RefreshLanguage sets only this label's font, never its text.
    /// </summary>
    public UILabel store_title;

    public UILabel store_ammo;

    public UILabel store_damage;

    public UILabel store_accuracy;

    public UILabel store_range;

    public UILabel store_firerate;

    public UILabel store_clipcap;

    public UILabel store_reloadspeed;

    public UILabel store_buy;

    /// <summary>
    /// Like store_title, this label gets a font but no text from RefreshLanguage.
    /// </summary>
    public UILabel store_requires;

    public UILabel STORE_OR;

    public UILabel store_buyammo;

    public UILabel STORE_MAXED;

    /// <summary>
    /// This label gets its font from RefreshLanguage but no text.
    /// </summary>
    public UILabel store_armor_title;

    public UILabel store_armor_reloadspeed;

    public UILabel store_armor_damagereduce;

    public UILabel store_armor_buy;

    /// <summary>
    /// Font only: RefreshLanguage does not write this label's text.
    /// </summary>
    public UILabel store_armor_requires;

    public UILabel store_armor_repair;

    public UILabel STORE_OR_armor;

    public UILabel STORE_OWNED;

    public UILabel store_accboost;

    /// <summary>
    /// This label and the next two get only a font from RefreshLanguage. Their text is not set
    /// there.
    /// </summary>
    public UILabel store_tech_title;

    public UILabel store_techdescrip;

    public UILabel store_techyouown;

    public UILabel store_buytech;

    /// <summary>
    /// Both buy-screen text labels get a font but no text in RefreshLanguage.
    /// </summary>
    public UILabel buy_screen_text_money;

    public UILabel buy_screen_text_gold;

    public UILabel moneybuy_yes;

    public UILabel moneybuy_no;

    public UILabel goldbuy_yes;

    public UILabel goldbuy_no;

    public UILabel store_add_gold;

    public UILabel store_okay_gold;

    public UILabel store_add_money;

    public UILabel store_okay_money;

    public UILabel bank_inapp;

    public UILabel bank_removead;

    public UILabel firstpurchase;

    public UILabel firstpurchase_descrip;

    /// <summary>
    /// All five per-slot labels receive the same EQUIP_1PERSLOT text.
    /// </summary>
    public UILabel equip_1perslot_1;

    public UILabel equip_1perslot_2;

    public UILabel equip_1perslot_3;

    public UILabel equip_1perslot_4;

    public UILabel equip_1perslot_5;

    public UILabel STATS_PLAYERLEVEL;

    public UILabel STATS_TOTALXP;

    public UILabel STATS_MISSIONSPLAYED;

    public UILabel STATS_MISSIONSCOMPLETED;

    public UILabel STATS_PLAYERSTATS;

    public UILabel total_kills;

    public UILabel total_headshots;

    public UILabel boss_kills;

    public UILabel soldier_kills;

    public UILabel sniper_kills;

    public UILabel tanks_kills;

    public UILabel aircraft_kills;

    public UILabel settings_title;

    public UILabel SETTINGS_MUSIC;

    public UILabel SETTINGS_VOICE;

    public UILabel SETTINGS_SUBTITLES;

    /// <summary>
    /// LANGUAGE_NAME is filled from the LANGUAGE_NAME key in the current language, like every other
    /// label.
    /// </summary>
    public UILabel LANGUAGE_NAME;

    public UILabel language_button;

    public UILabel exit_tryothergames;

    public UILabel exit_reallyexit;

    public UILabel exit_exit;

    public UILabel exit_no;

    /// <summary>
    /// The Tapjoy title and description read from the TAPJOY_TITLE_2 and TAPJOY_DESCRIP_2 keys, not
    /// from keys matching the field names.
    /// </summary>
    public UILabel TAPJOY_TITLE;

    public UILabel TAPJOY_DESCRIP;

    public UILabel TAPJOY_BUTTON;

    public UILabel TAPJOY_AWARD;

    public UILabel TAPJOY_YOUEARNED;

    /// <summary>
    /// VIDEOAD_TITLE and VIDEOAD_BUTTON both read the WATCH_VIDEO key, and so does ENERGY_VIDEO.
    /// </summary>
    public UILabel VIDEOAD_TITLE;

    public UILabel VIDEOAD_WATCH_DESCRIP;

    public UILabel VIDEOAD_NOVIDEO;

    public UILabel VIDEOAD_BUTTON;

    public UILabel VIDEOAD_YOUEARNED;

    public UILabel MENU_RATE_TITLE;

    public UILabel MENU_RATE_DESCRIP;

    public UILabel MENU_RATE_WEBPAGE;

    public UILabel LEVELUP_LEVEL;

    public UILabel LEVELUP_UNLOCKED;

    public UILabel LEVELUP_CLICKITEM;

    /// <summary>
    /// mission_title and mission_descrip receive only a font in RefreshLanguage.
    /// </summary>
    public UILabel mission_title;

    public UILabel mission_descrip;

    public UILabel MISSION_BEGIN_BUTTON;

    public UILabel MISSION_1GUNS;

    public UILabel mission_store;

    public UILabel mission_equip;

    public UILabel mission_difficulty;

    public UILabel MISSION_HELPER;

    public UILabel WATCH_TO_ACTIVATE;

    public UILabel MAP_REQUIRESLVL_4;

    public UILabel MAP_REQUIRESLVL_8;

    public UILabel MAP_REQUIRESLVL_14;

    public UILabel MAP_REQUIRESLVL_15;

    public UILabel GOOGLEPLAY_CLOUDNOTICE;

    /// <summary>
    /// These four Google Play labels receive only a font. RefreshLanguage writes text only to
    /// GOOGLEPLAY_CLOUDNOTICE.
    /// </summary>
    public UILabel GOOGLEPLAY_LEADERBOARDS;

    public UILabel GOOGLEPLAY_CLOUDSYNC;

    public UILabel GOOGLEPLAY_MESSAGE;

    public UILabel GOOGLEPLAY_BUTTONLOGIN;

    public UILabel DAILY_BONUS;

    /// <summary>
    /// day1 through day30 all receive the same DAILY_DAY string. RefreshLanguage adds no day number
    /// to any of them.
    /// </summary>
    public UILabel day1;

    public UILabel day2;

    public UILabel day3;

    public UILabel day4;

    public UILabel day5;

    public UILabel day6;

    public UILabel day7;

    public UILabel day8;

    public UILabel day9;

    public UILabel day10;

    public UILabel day11;

    public UILabel day12;

    public UILabel day13;

    public UILabel day14;

    public UILabel day15;

    public UILabel day16;

    public UILabel day17;

    public UILabel day18;

    public UILabel day19;

    public UILabel day20;

    public UILabel day21;

    public UILabel day22;

    public UILabel day23;

    public UILabel day24;

    public UILabel day25;

    public UILabel day26;

    public UILabel day27;

    public UILabel day28;

    public UILabel day29;

    public UILabel day30;

    public UILabel DAILYBONUS_DESCRIP;

    public UILabel DAILYBONUS_GIFT;

    public UILabel FB_EARN;

    public UILabel FB_LIKE_ENEMYSTRIKE2;

    public UILabel FB_THANKSLIKE;

    public UILabel FB_LIKE_BUTTON;

    public UILabel ENERGY_OUT;

    public UILabel ENERGY_GETMORE;

    /// <summary>
    /// ENERGY_ORWAIT gets its font but no text in RefreshLanguage.
    /// </summary>
    public UILabel ENERGY_ORWAIT;

    public UILabel FB_error;

    public UILabel IAP_loading;

    public UILabel UNLIMITED_button;

    public UILabel UNLIMITED_bar;

    public UILabel ENERGY_VIDEO;

    /// <summary>
    /// ENERGY_vid_Status gets only a font from RefreshLanguage.
    /// </summary>
    public UILabel ENERGY_vid_Status;

    public string _;

    /// <summary>
    /// Holds the font chosen by the last RefreshLanguage call. Any value set in the Inspector is
    /// overwritten when Start runs.
    /// </summary>
    public UIFont selected_font;

    /// <summary>
    /// The fallback font for every language code other than KO, JA, RU, TH and ZH.
    /// </summary>
    public UIFont english_font;

    /// <summary>
    /// Each of these fonts is used only when Language.CurrentLanguage returns its matching code:
    /// KO, JA, RU, TH or ZH.
    /// </summary>
    public UIFont korean_font;

    public UIFont japanese_font;

    public UIFont russian_font;

    public UIFont thai_font;
    public UIFont chinese_font;

    /// <summary>
    /// Start runs before the first Update, so labels show the current language before any change is
    /// polled.
    /// </summary>
    public virtual void Start()
    {
        RefreshLanguage();
    }

    /// <summary>
    /// Checks the shared flag once per frame. A change raised after this component's Update in a
    /// frame is picked up on the following frame.
    /// </summary>
    public virtual void Update()
    {
        if (Stuff.language_has_changed)
        {
            // Clearing the flag before refreshing consumes it. Any other component that polls
            // Stuff.language_has_changed later in the same frame sees false and does not refresh.
            Stuff.language_has_changed = false;
            RefreshLanguage();
        }
    }

    /// <summary>
    /// Each call overwrites every font and the listed texts, so calling it again just reapplies the
    /// current language.
    /// </summary>
    public virtual void RefreshLanguage()
    {
        // The code is read once and used for the whole call, so every label gets the font matching
        // that one language.
        LanguageCode code = Language.CurrentLanguage();
        // Example: a code of RU selects russian_font, while any code that matches none of the five
        // branches, English included, falls to english_font.
        if (code == LanguageCode.KO)
            selected_font = korean_font;
        else if (code == LanguageCode.JA)
            selected_font = japanese_font;
        else if (code == LanguageCode.RU)
            selected_font = russian_font;
        else if (code == LanguageCode.TH)
            selected_font = thai_font;
        else if (code == LanguageCode.ZH)
            selected_font = chinese_font;
        else
            selected_font = english_font;
        // First pass, fonts. An unassigned label throws here and ends the call, leaving every
        // later label with its previous font and text.
        sidemenu_store.font = selected_font;
        sidemenu_equip.font = selected_font;
        sidemenu_bank.font = selected_font;
        sidemenu_stats.font = selected_font;
        sidemenu_moregames.font = selected_font;
        maptop_free.font = selected_font;
        maptop_level.font = selected_font;
        storefront_selectcategory.font = selected_font;
        storefront_weapons.font = selected_font;
        storefront_armor.font = selected_font;
        storefront_equipment.font = selected_font;
        store_bank.font = selected_font;
        STORE_GUNS.font = selected_font;
        STORE_SNIPERRIFLES.font = selected_font;
        STORE_HEAVYGUNS.font = selected_font;
        STORE_ALIENGUNS.font = selected_font;
        store_armor.font = selected_font;
        store_helmets.font = selected_font;
        store_equipment.font = selected_font;
        store_powerups.font = selected_font;
        store_title.font = selected_font;
        store_ammo.font = selected_font;
        store_damage.font = selected_font;
        store_accuracy.font = selected_font;
        store_range.font = selected_font;
        store_firerate.font = selected_font;
        store_clipcap.font = selected_font;
        store_reloadspeed.font = selected_font;
        store_buy.font = selected_font;
        store_requires.font = selected_font;
        STORE_OR.font = selected_font;
        store_buyammo.font = selected_font;
        STORE_MAXED.font = selected_font;
        store_armor_title.font = selected_font;
        store_armor_reloadspeed.font = selected_font;
        store_armor_damagereduce.font = selected_font;
        store_accboost.font = selected_font;
        store_armor_buy.font = selected_font;
        store_armor_requires.font = selected_font;
        store_armor_repair.font = selected_font;
        STORE_OR_armor.font = selected_font;
        STORE_OWNED.font = selected_font;
        store_tech_title.font = selected_font;
        store_techdescrip.font = selected_font;
        store_techyouown.font = selected_font;
        store_buytech.font = selected_font;
        buy_screen_text_money.font = selected_font;
        buy_screen_text_gold.font = selected_font;
        moneybuy_yes.font = selected_font;
        moneybuy_no.font = selected_font;
        goldbuy_yes.font = selected_font;
        goldbuy_no.font = selected_font;
        store_add_gold.font = selected_font;
        store_okay_gold.font = selected_font;
        store_add_money.font = selected_font;
        store_okay_money.font = selected_font;
        bank_inapp.font = selected_font;
        bank_removead.font = selected_font;
        firstpurchase.font = selected_font;
        firstpurchase_descrip.font = selected_font;
        equip_1perslot_1.font = selected_font;
        equip_1perslot_2.font = selected_font;
        equip_1perslot_3.font = selected_font;
        equip_1perslot_4.font = selected_font;
        equip_1perslot_5.font = selected_font;
        STATS_PLAYERLEVEL.font = selected_font;
        STATS_TOTALXP.font = selected_font;
        STATS_MISSIONSPLAYED.font = selected_font;
        STATS_MISSIONSCOMPLETED.font = selected_font;
        STATS_PLAYERSTATS.font = selected_font;
        total_kills.font = selected_font;
        total_headshots.font = selected_font;
        boss_kills.font = selected_font;
        soldier_kills.font = selected_font;
        sniper_kills.font = selected_font;
        tanks_kills.font = selected_font;
        aircraft_kills.font = selected_font;
        settings_title.font = selected_font;
        SETTINGS_MUSIC.font = selected_font;
        SETTINGS_VOICE.font = selected_font;
        SETTINGS_SUBTITLES.font = selected_font;
        LANGUAGE_NAME.font = selected_font;
        language_button.font = selected_font;
        exit_tryothergames.font = selected_font;
        exit_reallyexit.font = selected_font;
        exit_exit.font = selected_font;
        exit_no.font = selected_font;
        TAPJOY_TITLE.font = selected_font;
        TAPJOY_DESCRIP.font = selected_font;
        TAPJOY_BUTTON.font = selected_font;
        TAPJOY_AWARD.font = selected_font;
        TAPJOY_YOUEARNED.font = selected_font;
        VIDEOAD_TITLE.font = selected_font;
        VIDEOAD_WATCH_DESCRIP.font = selected_font;
        VIDEOAD_NOVIDEO.font = selected_font;
        VIDEOAD_BUTTON.font = selected_font;
        VIDEOAD_YOUEARNED.font = selected_font;
        MENU_RATE_TITLE.font = selected_font;
        MENU_RATE_DESCRIP.font = selected_font;
        MENU_RATE_WEBPAGE.font = selected_font;
        LEVELUP_LEVEL.font = selected_font;
        LEVELUP_UNLOCKED.font = selected_font;
        LEVELUP_CLICKITEM.font = selected_font;
        mission_title.font = selected_font;
        mission_descrip.font = selected_font;
        MISSION_BEGIN_BUTTON.font = selected_font;
        MISSION_1GUNS.font = selected_font;
        mission_store.font = selected_font;
        mission_equip.font = selected_font;
        mission_difficulty.font = selected_font;
        MISSION_HELPER.font = selected_font;
        WATCH_TO_ACTIVATE.font = selected_font;
        MAP_REQUIRESLVL_4.font = selected_font;
        MAP_REQUIRESLVL_8.font = selected_font;
        MAP_REQUIRESLVL_14.font = selected_font;
        MAP_REQUIRESLVL_15.font = selected_font;
        GOOGLEPLAY_CLOUDNOTICE.font = selected_font;
        GOOGLEPLAY_LEADERBOARDS.font = selected_font;
        GOOGLEPLAY_CLOUDSYNC.font = selected_font;
        GOOGLEPLAY_MESSAGE.font = selected_font;
        GOOGLEPLAY_BUTTONLOGIN.font = selected_font;
        DAILY_BONUS.font = selected_font;
        day1.font = selected_font;
        day2.font = selected_font;
        day3.font = selected_font;
        day4.font = selected_font;
        day5.font = selected_font;
        day6.font = selected_font;
        day7.font = selected_font;
        day8.font = selected_font;
        day9.font = selected_font;
        day10.font = selected_font;
        day11.font = selected_font;
        day12.font = selected_font;
        day13.font = selected_font;
        day14.font = selected_font;
        day15.font = selected_font;
        day16.font = selected_font;
        day17.font = selected_font;
        day18.font = selected_font;
        day19.font = selected_font;
        day20.font = selected_font;
        day21.font = selected_font;
        day22.font = selected_font;
        day23.font = selected_font;
        day24.font = selected_font;
        day25.font = selected_font;
        day26.font = selected_font;
        day27.font = selected_font;
        day28.font = selected_font;
        day29.font = selected_font;
        day30.font = selected_font;
        DAILYBONUS_DESCRIP.font = selected_font;
        DAILYBONUS_GIFT.font = selected_font;
        FB_EARN.font = selected_font;
        FB_LIKE_ENEMYSTRIKE2.font = selected_font;
        FB_THANKSLIKE.font = selected_font;
        FB_LIKE_BUTTON.font = selected_font;
        ENERGY_OUT.font = selected_font;
        ENERGY_GETMORE.font = selected_font;
        ENERGY_ORWAIT.font = selected_font;
        FB_error.font = selected_font;
        IAP_loading.font = selected_font;
        UNLIMITED_button.font = selected_font;
        UNLIMITED_bar.font = selected_font;
        ENERGY_VIDEO.font = selected_font;
        ENERGY_vid_Status.font = selected_font;
        // Second pass, text by key. Several labels share a key, so changing that key's translation
        // changes all of them together.
        sidemenu_store.text = Language.Get("MAP_SIDEBAR_STORE");
        sidemenu_equip.text = Language.Get("MAP_SIDEBAR_EQUIP");
        sidemenu_bank.text = Language.Get("MAP_SIDEBAR_BANK");
        sidemenu_stats.text = Language.Get("MAP_SIDEBAR_STATS");
        sidemenu_moregames.text = Language.Get("MAP_SIDEBAR_MOREGAMES");
        maptop_free.text = Language.Get("MAP_TOP_FREE");
        maptop_level.text = Language.Get("MAP_TOP_LEVEL");
        storefront_selectcategory.text = Language.Get("STORE_SELECTCATEGORY");
        storefront_weapons.text = Language.Get("STORE_WEAPONS");
        storefront_armor.text = Language.Get("STORE_ARMOR");
        // storefront_equipment and store_equipment both use EQUIP_TITLE. store_bank below reuses
        // the side-menu bank key.
        storefront_equipment.text = Language.Get("EQUIP_TITLE");
        store_bank.text = Language.Get("MAP_SIDEBAR_BANK");
        STORE_GUNS.text = Language.Get("STORE_GUNS");
        STORE_SNIPERRIFLES.text = Language.Get("STORE_SNIPERRIFLES");
        STORE_HEAVYGUNS.text = Language.Get("STORE_HEAVYGUNS");
        STORE_ALIENGUNS.text = Language.Get("STORE_ALIENGUNS");
        store_armor.text = Language.Get("STORE_ARMOR");
        store_helmets.text = Language.Get("STORE_HELMETS");
        store_equipment.text = Language.Get("EQUIP_TITLE");
        // The power-ups label shows the STORE_TECH string.
        store_powerups.text = Language.Get("STORE_TECH");
        // A colon and trailing space are appended: if STORE_AMMO resolves to X, the label reads
        // "X: ".
        store_ammo.text = Language.Get("STORE_AMMO") + ": ";
        store_damage.text = Language.Get("STORE_DAMAGE");
        store_accuracy.text = Language.Get("STORE_ACCURACY");
        store_range.text = Language.Get("STORE_RANGE");
        store_firerate.text = Language.Get("STORE_FIRERATE");
        store_clipcap.text = Language.Get("STORE_CLIPCAPACITY");
        store_reloadspeed.text = Language.Get("STORE_RELOADSPEED");
        store_buy.text = Language.Get("STORE_BUY");
        store_buyammo.text = Language.Get("STORE_BUYAMMO");
        STORE_OR.text = Language.Get("STORE_OR");
        STORE_MAXED.text = Language.Get("STORE_MAXED");
        // These three armor stat labels get a colon with no trailing space, unlike store_ammo.
        store_armor_reloadspeed.text = Language.Get("STORE_RELOADSPEED") + ":";
        store_armor_damagereduce.text = Language.Get("STORE_DAMAGEREDUCTION") + ":";
        store_accboost.text = Language.Get("STORE_ACCBOOST") + ":";
        // store_armor_buy, store_buytech and both add buttons below reuse the STORE_BUY text, just
        // as store_buy does.
        store_armor_buy.text = Language.Get("STORE_BUY");
        store_armor_repair.text = Language.Get("STORE_REPAIR");
        STORE_OR_armor.text = Language.Get("STORE_OR");
        STORE_OWNED.text = Language.Get("STORE_OWNED");
        store_buytech.text = Language.Get("STORE_BUY");
        // Both confirmation dialogs share the STRING_YES and STRING_NO keys, and exit_no also
        // reuses STRING_NO.
        moneybuy_yes.text = Language.Get("STRING_YES");
        moneybuy_no.text = Language.Get("STRING_NO");
        goldbuy_yes.text = Language.Get("STRING_YES");
        goldbuy_no.text = Language.Get("STRING_NO");
        store_add_gold.text = Language.Get("STORE_BUY");
        // Both okay buttons share the STORE_OKAY text.
        store_okay_gold.text = Language.Get("STORE_OKAY");
        store_add_money.text = Language.Get("STORE_BUY");
        store_okay_money.text = Language.Get("STORE_OKAY");
        bank_inapp.text = Language.Get("BANK_INAPP");
        bank_removead.text = Language.Get("IAP_REMOVESADSBETWEEN");
        firstpurchase.text = Language.Get("IAP_FIRSTBONUS");
        firstpurchase_descrip.text = Language.Get("IAP_FIRSTBONUS_DESCRIP");
        equip_1perslot_1.text = Language.Get("EQUIP_1PERSLOT");
        equip_1perslot_2.text = Language.Get("EQUIP_1PERSLOT");
        equip_1perslot_3.text = Language.Get("EQUIP_1PERSLOT");
        equip_1perslot_4.text = Language.Get("EQUIP_1PERSLOT");
        equip_1perslot_5.text = Language.Get("EQUIP_1PERSLOT");
        STATS_PLAYERLEVEL.text = Language.Get("STATS_PLAYERLEVEL");
        STATS_TOTALXP.text = Language.Get("STATS_TOTALXP");
        STATS_MISSIONSPLAYED.text = Language.Get("STATS_MISSIONSPLAYED");
        STATS_MISSIONSCOMPLETED.text = Language.Get("STATS_MISSIONSCOMPLETED");
        STATS_PLAYERSTATS.text = Language.Get("STATS_PLAYERSTATS");
        // The kill statistics reuse the achievement subtitle keys rather than stats-specific ones.
        total_kills.text = Language.Get("ACH_TOTALKILLS_SUBTITLE");
        total_headshots.text = Language.Get("ACH_HEADSHOTS_SUBTITLE");
        boss_kills.text = Language.Get("ACH_BOSSKILLS_SUBTITLE");
        soldier_kills.text = Language.Get("ACH_SOLDIERKILLS_SUBTITLE");
        sniper_kills.text = Language.Get("ACH_SNIPERKILLS_SUBTITLE");
        tanks_kills.text = Language.Get("ACH_TANKSDESTROYED_SUBTITLE");
        aircraft_kills.text = Language.Get("ACH_AIRCRAFTDESTROYED_SUBTITLE");
        // The settings title reads the side-menu settings key.
        settings_title.text = Language.Get("MAP_SIDEBAR_SETTINGS");
        SETTINGS_MUSIC.text = Language.Get("SETTINGS_MUSIC");
        SETTINGS_VOICE.text = Language.Get("SETTINGS_VOICE");
        SETTINGS_SUBTITLES.text = Language.Get("SETTINGS_SUBTITLES");
        LANGUAGE_NAME.text = Language.Get("LANGUAGE_NAME");
        language_button.text = Language.Get("SETTINGS_SELECTLANGUAGE");
        exit_tryothergames.text = Language.Get("EXIT_OTHERGAMES");
        exit_reallyexit.text = Language.Get("EXIT_REALLY");
        exit_exit.text = Language.Get("EXIT_EXIT");
        exit_no.text = Language.Get("STRING_NO");
        TAPJOY_TITLE.text = Language.Get("TAPJOY_TITLE_2");
        TAPJOY_DESCRIP.text = Language.Get("TAPJOY_DESCRIP_2");
        TAPJOY_BUTTON.text = Language.Get("TAPJOY_BUTTON");
        TAPJOY_AWARD.text = Language.Get("TAPJOY_AWARD");
        TAPJOY_YOUEARNED.text = Language.Get("TAPJOY_YOUEARNED");
        VIDEOAD_TITLE.text = Language.Get("WATCH_VIDEO");
        VIDEOAD_WATCH_DESCRIP.text = Language.Get("VIDEO_DESCRIP");
        VIDEOAD_NOVIDEO.text = Language.Get("VIDEO_NOVIDEO");
        VIDEOAD_BUTTON.text = Language.Get("WATCH_VIDEO");
        VIDEOAD_YOUEARNED.text = Language.Get("TAPJOY_YOUEARNED");
        // The rate labels draw their text from the MENU_GOOGLEPLUS keys.
        MENU_RATE_TITLE.text = Language.Get("MENU_GOOGLEPLUS_TITLE");
        MENU_RATE_DESCRIP.text = Language.Get("MENU_GOOGLEPLUS_DESCRIP");
        MENU_RATE_WEBPAGE.text = Language.Get("MENU_GOOGLEPLUS_WEBPAGE");
        LEVELUP_LEVEL.text = Language.Get("MAP_TOP_LEVEL");
        LEVELUP_UNLOCKED.text = Language.Get("LEVELUP_UNLOCK");
        LEVELUP_CLICKITEM.text = Language.Get("LEVELUP_CLICK");
        MISSION_BEGIN_BUTTON.text = Language.Get("MISSION_BEGIN_BUTTON");
        MISSION_1GUNS.text = Language.Get("MISSION_1GUN");
        // mission_store and mission_equip share the side-menu store and equip keys.
        mission_store.text = Language.Get("MAP_SIDEBAR_STORE");
        mission_equip.text = Language.Get("MAP_SIDEBAR_EQUIP");
        mission_difficulty.text = Language.Get("MISSION_DESCRIP_DIFFICULTY");
        MISSION_HELPER.text = Language.Get("MISSION_HELPER");
        WATCH_TO_ACTIVATE.text = Language.Get("WATCH_TO_ACTIVATE");
        // Each requirement label is the localized prefix plus a space and a fixed number. If
        // STORE_REQUIRESLEVEL resolves to P, MAP_REQUIRESLVL_4 reads "P 4" and MAP_REQUIRESLVL_8
        // reads "P 8".
        MAP_REQUIRESLVL_4.text = Language.Get("STORE_REQUIRESLEVEL") + " 4";
        MAP_REQUIRESLVL_8.text = Language.Get("STORE_REQUIRESLEVEL") + " 8";
        MAP_REQUIRESLVL_14.text = Language.Get("STORE_REQUIRESLEVEL") + " 12";
        MAP_REQUIRESLVL_15.text = Language.Get("STORE_REQUIRESLEVEL") + " 15";
        // GOOGLEPLAY_CLOUDNOTICE shows the loading string. The other Google Play labels get no
        // text from this method.
        GOOGLEPLAY_CLOUDNOTICE.text = Language.Get("LOAD_SCREEN_LOADING");
        DAILY_BONUS.text = Language.Get("DAILY_BONUS");
        // All thirty day labels get identical text.
        day1.text = Language.Get("DAILY_DAY");
        day2.text = Language.Get("DAILY_DAY");
        day3.text = Language.Get("DAILY_DAY");
        day4.text = Language.Get("DAILY_DAY");
        day5.text = Language.Get("DAILY_DAY");
        day6.text = Language.Get("DAILY_DAY");
        day7.text = Language.Get("DAILY_DAY");
        day8.text = Language.Get("DAILY_DAY");
        day9.text = Language.Get("DAILY_DAY");
        day10.text = Language.Get("DAILY_DAY");
        day11.text = Language.Get("DAILY_DAY");
        day12.text = Language.Get("DAILY_DAY");
        day13.text = Language.Get("DAILY_DAY");
        day14.text = Language.Get("DAILY_DAY");
        day15.text = Language.Get("DAILY_DAY");
        day16.text = Language.Get("DAILY_DAY");
        day17.text = Language.Get("DAILY_DAY");
        day18.text = Language.Get("DAILY_DAY");
        day19.text = Language.Get("DAILY_DAY");
        day20.text = Language.Get("DAILY_DAY");
        day21.text = Language.Get("DAILY_DAY");
        day22.text = Language.Get("DAILY_DAY");
        day23.text = Language.Get("DAILY_DAY");
        day24.text = Language.Get("DAILY_DAY");
        day25.text = Language.Get("DAILY_DAY");
        day26.text = Language.Get("DAILY_DAY");
        day27.text = Language.Get("DAILY_DAY");
        day28.text = Language.Get("DAILY_DAY");
        day29.text = Language.Get("DAILY_DAY");
        day30.text = Language.Get("DAILY_DAY");
        DAILYBONUS_DESCRIP.text = Language.Get("DAILYBONUS_DESCRIP");
        DAILYBONUS_GIFT.text = Language.Get("DAILYBONUS_GIFT");
        FB_EARN.text = Language.Get("FB_EARN");
        FB_LIKE_ENEMYSTRIKE2.text = Language.Get("FB_LIKE_ENEMYSTRIKE2");
        FB_THANKSLIKE.text = Language.Get("FB_EARN");
        FB_LIKE_BUTTON.text = Language.Get("FB_LIKE");
        ENERGY_OUT.text = Language.Get("ENERGY_OUT");
        ENERGY_GETMORE.text = Language.Get("ENERGY_GETMORE");
        // The label shows two lines: the ERROR_ERROR text, a newline, then the ERROR_INTERNET
        // text.
        FB_error.text = Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET");
        // IAP_loading shares the loading key with GOOGLEPLAY_CLOUDNOTICE.
        IAP_loading.text = Language.Get("LOAD_SCREEN_LOADING");
        // Both unlimited labels show the same UNLIMITED text.
        UNLIMITED_button.text = Language.Get("UNLIMITED");
        UNLIMITED_bar.text = Language.Get("UNLIMITED");
        // This is the last text assignment. ENERGY_ORWAIT and ENERGY_vid_Status keep whatever text
        // they had.
        ENERGY_VIDEO.text = Language.Get("WATCH_VIDEO");
    }
}
