/*
 * On click, saves, shows "Loading", recomputes Stuff.player_level from the total in
 * Stuff.mg_player_array[0], flags whether the level rose, and loads the war_map scene. The level
 * comes from twenty fixed bands. Stuff.is_LevelUp is left set for code that runs after the scene
 * load.
 */
using System;
[System.Serializable()]
public class achievement_nextbutton : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Level from before this click, kept only to compare with the recomputed one.
    /// </summary>
    public int current_level;

    public UILabel label_text;

    public virtual void Awake()
    {
        // Needs a direct child named Label carrying a UILabel; otherwise GetComponent is called on
        // null and throws.
        this.label_text = ((UILabel)this.transform.Find("Label").GetComponent(typeof(UILabel)));
    }

    /// <summary>
    /// NGUI sends OnClick to the clicked object; this forwards it to ButtonPushed.
    /// </summary>
    public virtual void OnClick()
    {
        this.ButtonPushed();
    }

    public virtual void Update()
    {
    }

    public virtual void ButtonPushed()
    {
        // The save runs before player_level is recomputed below.
        MasterSave_ES2.Save();
        this.label_text.text = "Loading";
        this.current_level = Stuff.player_level;
        // Bands are half-open, including their lower bound and excluding their upper one, so 499
        // is level 1 and 500 is level 2. Any total under 500, including a negative one, is level
        // 1.
        if (Stuff.mg_player_array[0] < 500)
        {
            Stuff.player_level = 1;
        }
        else if (Stuff.mg_player_array[0] >= 500 && Stuff.mg_player_array[0] < 2000)
        {
            Stuff.player_level = 2;
        }
        else if (Stuff.mg_player_array[0] >= 2000 && Stuff.mg_player_array[0] < 5000)
        {
            Stuff.player_level = 3;
        }
        else if (Stuff.mg_player_array[0] >= 5000 && Stuff.mg_player_array[0] < 9000)
        {
            Stuff.player_level = 4;
        }
        else if (Stuff.mg_player_array[0] >= 9000 && Stuff.mg_player_array[0] < 15000)
        {
            Stuff.player_level = 5;
        }
        else if (Stuff.mg_player_array[0] >= 15000 && Stuff.mg_player_array[0] < 22000)
        {
            Stuff.player_level = 6;
        }
        else if (Stuff.mg_player_array[0] >= 22000 && Stuff.mg_player_array[0] < 30800)
        {
            Stuff.player_level = 7;
        }
        else if (Stuff.mg_player_array[0] >= 30800 && Stuff.mg_player_array[0] < 40000)
        {
            Stuff.player_level = 8;
        }
        else if (Stuff.mg_player_array[0] >= 40000 && Stuff.mg_player_array[0] < 50000)
        {
            // Example: a total of 45000 lands here at level 9; if current_level was 8, is_LevelUp
            // becomes true.
            Stuff.player_level = 9;
        }
        else if (Stuff.mg_player_array[0] >= 50000 && Stuff.mg_player_array[0] < 63000)
        {
            Stuff.player_level = 10;
        }
        else if (Stuff.mg_player_array[0] >= 63000 && Stuff.mg_player_array[0] < 82000)
        {
            Stuff.player_level = 11;
        }
        else if (Stuff.mg_player_array[0] >= 82000 && Stuff.mg_player_array[0] < 115000)
        {
            Stuff.player_level = 12;
        }
        else if (Stuff.mg_player_array[0] >= 115000 && Stuff.mg_player_array[0] < 160000)
        {
            Stuff.player_level = 13;
        }
        else if (Stuff.mg_player_array[0] >= 160000 && Stuff.mg_player_array[0] < 225000)
        {
            Stuff.player_level = 14;
        }
        else if (Stuff.mg_player_array[0] >= 225000 && Stuff.mg_player_array[0] < 300000)
        {
            Stuff.player_level = 15;
        }
        else if (Stuff.mg_player_array[0] >= 300000 && Stuff.mg_player_array[0] < 400000)
        {
            Stuff.player_level = 16;
        }
        else if (Stuff.mg_player_array[0] >= 400000 && Stuff.mg_player_array[0] < 550000)
        {
            Stuff.player_level = 17;
        }
        else if (Stuff.mg_player_array[0] >= 550000 && Stuff.mg_player_array[0] < 750000)
        {
            Stuff.player_level = 18;
        }
        else if (Stuff.mg_player_array[0] >= 750000 && Stuff.mg_player_array[0] < 1000000)
        {
            Stuff.player_level = 19;
        }
        else if (Stuff.mg_player_array[0] >= 1000000)
        {
            // Totals of 1000000 and above are capped at level 20.
            Stuff.player_level = 20;
        }
        // Only a strict increase sets the flag; an unchanged or lower level clears it, so a flag
        // from an earlier click never carries over.
        if (Stuff.player_level > this.current_level)
        {
            Stuff.is_LevelUp = true;
        }
        else
        {
            Stuff.is_LevelUp = false;
        }
        // Application.LoadLevel loads the scene by name, so war_map must be in the build's scene
        // list.
        UnityEngine.Application.LoadLevel("war_map");
    }
}
