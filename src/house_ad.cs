/*
 * Picks two ads from the textures and game arrays. The panel ad is entry Stuff.selected_house_ad.
 * The exit ad is the next entry, wrapping to 0. Their game strings go to Stuff.housead_panel and
 * Stuff.housead_exit. Awake fills the game names and stores the day and year. Start uses those
 * dates to set Stuff.there_is_new_game, and when that is true the exit ad is forced to entry 0.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class house_ad : MonoBehaviour
{
    public Texture2D[] textures = new Texture2D[3] {null, null, null};
    /// <summary>
    /// Indexed with the same values as textures but checked only against textures.Length, so the
    /// two arrays must line up by index.
    /// </summary>
    public string[] game = new string[3] {null, null, null};
    public UITexture panel_ad_texture;
    public Transform panel_ad_object;
    public UITexture exit_ad_texture;
    public Transform exit_ad_object;
    public int exit_ad;
    private int day_of_year;
    private int year;

    public virtual void Awake()
    {
        game[0] = "deadinthebox";
        game[1] = "EnemyStrike";
        game[2] = "zombieobjective";
        day_of_year = System.DateTime.Now.DayOfYear;
        year = System.DateTime.Now.Year;
    }

    public virtual void Start()
    {
        // An index at or past the end of textures is reset to 0 before it is used.
        if (Stuff.selected_house_ad >= textures.Length) Stuff.selected_house_ad = 0;
        if (day_of_year <= 259 && year == 2016) Stuff.there_is_new_game = true; else Stuff.there_is_new_game = false;
        panel_ad_texture.mainTexture = textures[Stuff.selected_house_ad];
        Stuff.housead_panel = game[Stuff.selected_house_ad];
        panel_ad_object.localScale = new Vector3(1280, 640, 1);
        // With three textures, selected 0 gives exit 1, while selected 2 gives 3, which wraps to
        // 0.
        exit_ad = Stuff.selected_house_ad + 1;
        if (exit_ad >= textures.Length) exit_ad = 0;
        if (Stuff.there_is_new_game) exit_ad = 0;
        exit_ad_texture.mainTexture = textures[exit_ad];
        Stuff.housead_exit = game[exit_ad];
        exit_ad_object.localScale = new Vector3(577, 288, 1);
    }
}
