/*
 * Localizes the tutorial map's side menu, top bar, level-requirement, subtitle and skip labels
 * with the same scheme as the main map localizer. Start applies the language once, and Update
 * reapplies it when the shared Stuff.language_has_changed flag is raised. RefreshLanguage picks a
 * font per language code before setting texts.
 */
using System;
using PauseControllerDLL;
using UnityEngine;

[Serializable]
public class localization_map_tutorial : MonoBehaviour
{
    public UILabel sidemenu_store;

    public UILabel sidemenu_equip;

    public UILabel sidemenu_bank;

    public UILabel sidemenu_stats;

    public UILabel sidemenu_moregames;

    public UILabel maptop_free;

    public UILabel maptop_level;

    /// <summary>
    /// Both requirement labels get the localized prefix plus a fixed level number. For example, a
    /// prefix P gives "P 10" and "P 17".
    /// </summary>
    public UILabel MAP_REQUIRESLVL_10;

    public UILabel MAP_REQUIRESLVL_17;

    /// <summary>
    /// tutorial_subtitles and skip_button get only a font from RefreshLanguage. Their text is not
    /// set there.
    /// </summary>
    public UILabel tutorial_subtitles;

    public UILabel skip_button;

    public string _;

    public UIFont selected_font;

    public UIFont english_font;

    public UIFont korean_font;

    public UIFont japanese_font;

    public UIFont russian_font;

    public UIFont thai_font;
    public UIFont chinese_font;

    public virtual void Start()
    {
        RefreshLanguage();
    }

    public virtual void Update()
    {
        if (Stuff.language_has_changed)
        {
            // Clearing the shared flag consumes it, so another component polling it after this one
            // in the same frame will not see the change.
            Stuff.language_has_changed = false;
            RefreshLanguage();
        }
    }

    public virtual void RefreshLanguage()
    {
        LanguageCode code = Language.CurrentLanguage();
        // KO, JA, RU, TH and ZH each have their own font. Every other code uses english_font.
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
        // Fonts are applied before text. An unassigned label throws here and stops the remaining
        // assignments.
        sidemenu_store.font = selected_font;
        sidemenu_equip.font = selected_font;
        sidemenu_bank.font = selected_font;
        sidemenu_stats.font = selected_font;
        sidemenu_moregames.font = selected_font;
        maptop_free.font = selected_font;
        maptop_level.font = selected_font;
        MAP_REQUIRESLVL_10.font = selected_font;
        MAP_REQUIRESLVL_17.font = selected_font;
        tutorial_subtitles.font = selected_font;
        skip_button.font = selected_font;
        sidemenu_store.text = Language.Get("MAP_SIDEBAR_STORE");
        sidemenu_equip.text = Language.Get("MAP_SIDEBAR_EQUIP");
        sidemenu_bank.text = Language.Get("MAP_SIDEBAR_BANK");
        sidemenu_stats.text = Language.Get("MAP_SIDEBAR_STATS");
        sidemenu_moregames.text = Language.Get("MAP_SIDEBAR_MOREGAMES");
        maptop_free.text = Language.Get("MAP_TOP_FREE");
        maptop_level.text = Language.Get("MAP_TOP_LEVEL");
        MAP_REQUIRESLVL_10.text = Language.Get("STORE_REQUIRESLEVEL") + " 10";
        MAP_REQUIRESLVL_17.text = Language.Get("STORE_REQUIRESLEVEL") + " 17";
    }
}
