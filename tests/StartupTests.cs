/*
 * Drives the game's front end through EngineHost. The splash and title screens decide between
 * tutorial and war map, the language button relabels screens with matching fonts, and the music
 * player follows scenes, slow motion and mission ends. The exit dialog fades out and quits, and
 * the first-run subtitle clears on time. Scenes are registered as builders that LoadLevel runs,
 * and Step and RunFor advance time so each check lands after a known delay. Localization scripts
 * read their labels and fonts from public fields, which Wired fills.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class StartupTests
{
    // As the Inspector wires a localization script: a label for every UILabel field, a font for every UIFont field.
    static T Wired<T>(string path) where T : Component
    {
        // Each matching public field gets a new child named after the field, carrying that
        // component, so a label lives at the script's path plus the field name.
        T script = Fresh.Add<T>(path);
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.FieldType == typeof(UILabel) || f.FieldType == typeof(UIFont))
                f.SetValue(script, WarMap.Child(script.gameObject, f.Name).AddComponent(f.FieldType));
        return script;
    }

    /// <summary>
    /// As in PlayerTests, this throws when the object is missing or inactive.
    /// </summary>
    static T Get<T>(string path) where T : Component => (T)GameObject.Find(path).GetComponent(typeof(T));

    [Fact]
    public void FirstStartSeedsTheTutorialAndASavedStartOpensTheWarMapOnceTheUpdatePanelIsAway()
    {
        Fresh.Start();
        // The title builder reads this local each time it runs, so changing it chooses where the
        // update panel sits on the next load.
        float updatePanelX = 2000;
        EngineHost.RegisterScene("title_screen", () =>
        {
            load_warmap_screen title = Fresh.Add<load_warmap_screen>("title");
            title.panel_update = WarMap.Child(title.gameObject, "Panel_update");
            title.panel_update.transform.localPosition = new Vector3(updatePanelX, 0, 0);
            Wired<localization_titlescreen>("title/labels");
        });
        EngineHost.RegisterScene("tutorial", () => { });
        EngineHost.RegisterScene("war_map", () => { });
        Fresh.Add<load_warmap>("splash");
        localization_splashscreen splash = Wired<localization_splashscreen>("splash/labels");
        EngineHost.Step();
        Assert.Equal("presents", splash.presents.text);
        // Before any language is chosen, the splash uses the English text and the English font.
        Assert.Same(splash.english_font, splash.loading.font);

        EngineHost.RunFor(2.1f);
        // After 2.1 s the splash has moved on to the title screen.
        Assert.Equal("title_screen", Application.loadedLevelName);
        localization_titlescreen labels = Get<localization_titlescreen>("title/labels");
        Assert.Equal("Update required", labels.UPDATE_REQUIRED.text);
        Application.internetReachability = NetworkReachability.NotReachable;
        EngineHost.RunFor(2.6f);
        // With no network reachable, the check records "NotReachable".
        Assert.Equal("NotReachable", Stuff.netVerified);
        // With no save, first start seeds the loadout: gun1 in slot 0 and a full clip of its ammo.
        // 2.6 s later the tutorial opens.
        Assert.Equal("gun1", Stuff.weapons_equipped[0]);
        Assert.True(Stuff.weapon_ammo[1] > 0); // itemDB is built before its first reader
        Assert.Equal(itemDB.clipsize[1], Stuff.weapon_ammo[1]);
        EngineHost.RunFor(2.6f);
        Assert.Equal("tutorial", Application.loadedLevelName);

        // With a save present the title leads to the war map instead, but only once the panel's x
        // is off 0. At 0 it stays on the title for 6 s; at 2000 it leaves within 2.7 s.
        PlayerPrefs.SetString("data_ES2", "save");
        updatePanelX = 0; // the update panel is shown
        Application.LoadLevel("title_screen");
        EngineHost.RunFor(6f);
        Assert.Equal("title_screen", Application.loadedLevelName);
        updatePanelX = 2000;
        Application.LoadLevel("title_screen");
        EngineHost.RunFor(2.7f);
        Assert.Equal("war_map", Application.loadedLevelName);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void LanguageButtonRelabelsTheWarMapWithTheNewFontsAndSavesTheChoice()
    {
        Fresh.Start();
        localization_map_ES2 map = Wired<localization_map_ES2>("UI_Root/localization");
        change_language_button button = Fresh.Add<change_language_button>("UI_Root/Button_language");
        button.language_text = Fresh.Add<UILabel>("UI_Root/Button_language/Label");
        button.button_english_sub = WarMap.Path("UI_Root/Button_english");
        UILabel marker = Fresh.Add<UILabel>("UI_Root/Label_language");
        marker.gameObject.AddComponent<settings_language_subtitle>();
        EngineHost.Step();
        // Before any click the war map is in English with the English font, and the English
        // sub-button is hidden.
        Assert.Equal("Store", map.sidemenu_store.text);
        Assert.Same(map.english_font, map.sidemenu_store.font);
        Assert.False(button.button_english_sub.activeSelf);

        Fresh.Click(button.gameObject); // the list starts at its first entry, EN
        EngineHost.Step();
        Fresh.Click(button.gameObject);
        // Within 2 s of the second click, RU is set and saved in PlayerPrefs. The map is
        // relabelled with the Russian font, language_has_changed is cleared, the button names the
        // language, the sub-button shows, and the marker reads "(Language)".
        EngineHost.RunFor(2f);
        Assert.Equal("RU", Stuff.current_language);
        Assert.Equal("RU", PlayerPrefs.GetString("current_language"));
        Assert.Equal("Магазин", map.sidemenu_store.text);
        Assert.Same(map.russian_font, map.STORE_MAXED.font);
        Assert.False(Stuff.language_has_changed);
        Assert.Equal("Русский", button.language_text.text);
        Assert.True(button.button_english_sub.activeSelf);
        Assert.Equal("(Language)", marker.text);

        // The lower-case spelling (LanguageCode.ru) picks the same font.
        localization_missionload loader = Wired<localization_missionload>("loader");
        EngineHost.Step();
        Assert.Same(loader.russian_font, loader.loading.font);
        Assert.Equal("Загрузка...", loader.loading.text);

        // A third click comes back to English, hides the sub-button and empties the marker.
        Fresh.Click(button.gameObject);
        EngineHost.RunFor(2f);
        Assert.Equal("Store", map.sidemenu_store.text);
        Assert.False(button.button_english_sub.activeSelf);
        Assert.Equal("", marker.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void MusicFollowsTheWarMapALevelSlowMotionAndTheMissionsEnd()
    {
        Fresh.Start();
        // A save exists and the saved music volume is 1 while Stuff's copy is 0, and the war map
        // song plays at volume 1.
        PlayerPrefs.SetString("data_ES2", "save");
        PlayerPrefs.SetInt("volume_music_INT", 1);
        Stuff.volume_music_INT = 0;
        AudioSource battle = null;
        EngineHost.RegisterScene("war_map", () => { });
        // The level builder adds a battle AudioSource next to music_off, and the mission-complete
        // check expects it silenced.
        EngineHost.RegisterScene("afghan_cam1_level", () => battle = Fresh.Add<music_off>("battle").gameObject.AddComponent<AudioSource>());
        AudioSource source = Fresh.Add<AudioSource>("MusicPlayer");
        music_player music = source.gameObject.AddComponent<music_player>();
        source.gameObject.AddComponent<audio_slowmotion>();
        music.warmap_song = new AudioClip();
        music.mission_complete_song = new AudioClip();
        music.battle_sounds = new AudioClip();
        music.game_songs = new[] { new AudioClip(), new AudioClip() };

        Application.LoadLevel("war_map");
        EngineHost.RunFor(0.5f);
        Assert.Same(music.warmap_song, source.clip);
        Assert.True(source.isPlaying && source.loop);
        Assert.Equal(1f, source.volume);

        Application.LoadLevel("afghan_cam1_level");
        EngineHost.RunFor(0.5f);
        // In a level a game song plays at volume 0.5, and audio_slowmotion makes the pitch follow
        // Time.timeScale.
        Assert.Same(music.game_songs[1], source.clip);
        Assert.Equal(0.5f, source.volume);
        Time.timeScale = 0.25f;
        EngineHost.Step();
        Assert.Equal(0.25f, source.pitch);
        Time.timeScale = 1;
        EngineHost.Step();
        Assert.Equal(1f, source.pitch);

        // A failed mission brings the war map song back at volume 1 while the level is still
        // loaded.
        Stuff.mission_failed = true;
        EngineHost.RunFor(0.5f);
        Assert.Same(music.warmap_song, source.clip);
        Assert.True(source.isPlaying);
        Assert.Equal(1f, source.volume);

        Stuff.mission_failed = false; // the next mission
        Application.LoadLevel("war_map");
        EngineHost.Step();
        Application.LoadLevel("afghan_cam1_level");
        EngineHost.RunFor(0.5f);
        // The next mission plays the other game song: [0] after [1].
        Assert.Same(music.game_songs[0], source.clip);
        Stuff.mission_complete = true;
        EngineHost.RunFor(0.5f);
        Assert.Same(music.mission_complete_song, source.clip);
        // Mission complete plays its song once, not looped, and sets the battle source's volume to
        // 0.
        Assert.True(source.isPlaying && !source.loop);
        Assert.Equal(0f, battle.volume);

        Application.LoadLevel("war_map");
        EngineHost.RunFor(0.5f);
        // Back on the war map the complete song keeps going until it stops. Then the war map song
        // returns and mission_complete is cleared.
        Assert.Same(music.mission_complete_song, source.clip);
        source.Stop(); // the clip has played to its end
        EngineHost.RunFor(0.5f);
        Assert.Same(music.warmap_song, source.clip);
        Assert.False(Stuff.mission_complete);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ExitButtonFadesTheMusicHidesTheDialogAndQuits()
    {
        Fresh.Start();
        AudioSource music = Fresh.Add<AudioSource>("MusicPlayer");
        exit_control exit = Fresh.Add<exit_control>("Panel_exit");
        exit.button_exit = Fresh.Add<button_exit>("Panel_exit/Button_exit").gameObject;
        exit.button_no = Fresh.Add<button_exit_no>("Panel_exit/Button_no").gameObject;
        exit.button_other = WarMap.Path("Panel_exit/Button_other");
        exit.label_reallyexit = WarMap.Path("Panel_exit/Label_reallyexit");
        exit.background_blue = WarMap.Path("Panel_exit/Background_blue");
        EngineHost.Step();
        Fresh.Click(exit.button_exit);
        // After 0.4 s the music is at 0 and the dialog's buttons and label are hidden, but Quit
        // has not been called yet.
        EngineHost.RunFor(0.4f);
        Assert.Equal(0f, music.volume);
        Assert.False(exit.button_exit.activeSelf || exit.button_no.activeSelf || exit.label_reallyexit.activeSelf);
        Assert.False(EngineHost.QuitCalled);
        // After 1.5 s more, the blue background is hidden and Quit has been called.
        EngineHost.RunFor(1.5f);
        Assert.False(exit.background_blue.activeSelf);
        Assert.True(EngineHost.QuitCalled);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void FirstRunSubtitleShowsForItsTimeThenClears()
    {
        Fresh.Start();
        UILabel subtitle = Fresh.Add<UILabel>("Subtitle");
        subtitle.transform.localPosition = new Vector3(0, -900, 0);
        subtitle.gameObject.AddComponent<subtitle_cleaner_warmap>();
        EngineHost.Step();
        // On start the subtitle moves from y -900 to 0.
        Assert.Equal(0f, subtitle.transform.localPosition.y);
        subtitle.text = "Welcome, commander";
        // new_subtitle keeps the text for more than 2.3 s and clears it by 2.6 s.
        Stuff.new_subtitle = true;
        EngineHost.RunFor(2.3f);
        Assert.Equal("Welcome, commander", subtitle.text);
        EngineHost.RunFor(0.3f);
        Assert.Equal("", subtitle.text);
        Assert.Empty(EngineHost.Errors);
    }
}
