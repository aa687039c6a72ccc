/*
 * Lays out the same five touch controls as the main setup script: each is scaled by Screen.height
 * over normal_screen_height, centred, then shifted by Stuff offsets in half screen heights. Here
 * that happens in a single pass about 0.2 s after Start. Awake looks nothing up, so the button
 * fields must already be set, for example in the Inspector, before that pass runs.
 */
using System;
[System.Serializable()]
public class NGUI_setup_script_Tutorial : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Reference height of 800 set in the constructor; a 1080-pixel-tall screen scales every Stuff
    /// size by 1080 / 800 = 1.35.
    /// </summary>
    public float normal_screen_height;

    public float fire_width;

    public float fire_height;

    public TouchButton fire_button;

    public float aim_width;

    public float aim_height;

    public TouchButton aim_button;

    public float reload_width;

    public float reload_height;

    public TouchButton reload_button;

    public float prev_width;

    public float prev_height;

    public float next_width;

    public float next_height;

    public SelectTouch prev_next_button;

    public float crouch_width;

    public float crouch_height;

    public TouchButton crouch_button;

    public NGUI_setup_script_Tutorial()
    {
        this.normal_screen_height = 800;
    }

    /// <summary>
    /// Left empty, so a button field that is still null makes the first line writing to it throw.
    /// That stops the coroutine and leaves the later controls unplaced.
    /// </summary>
    public virtual void Awake()
    {
    }

    /// <summary>
    /// Lays the buttons out once, when the tutorial starts.
    /// </summary>
    public virtual void Start()
    {
        // StartCoroutine_Auto returns at once, so Start finishes before any control is sized.
        this.StartCoroutine_Auto(this.SetupControls());
    }

    /// <summary>
    /// Start runs this coroutine once; it runs once per call.
    /// </summary>
    public virtual System.Collections.IEnumerator SetupControls()
    {
        // 0.2 s delay before the only layout pass; screen size changes after that pass are not
        // picked up by this component.
        yield return new UnityEngine.WaitForSeconds(0.2f);
        // Example at 1920x1080 with fire_x_size 120: 120 * (1080 / 800) = 162.
        this.fire_width = Stuff.fire_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.fire_height = Stuff.fire_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.fire_button.dimensions.x = this.fire_width;
        this.fire_button.dimensions.y = this.fire_height;
        // Continuing that example with fire_x_pos -0.5: 960 - 81 + 540 * -0.5 = 609, so negative
        // offsets move controls left of centre.
        this.fire_button.position.x = UnityEngine.Screen.width / 2 - this.fire_width / 2 + UnityEngine.Screen.height / 2 * Stuff.fire_x_pos;
        this.fire_button.position.y = UnityEngine.Screen.height / 2 - this.fire_height / 2 - UnityEngine.Screen.height / 2 * Stuff.fire_y_pos;
        this.aim_width = Stuff.aim_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.aim_height = Stuff.aim_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.aim_button.dimensions.x = this.aim_width;
        this.aim_button.dimensions.y = this.aim_height;
        this.aim_button.position.x = UnityEngine.Screen.width / 2 - this.aim_width / 2 + UnityEngine.Screen.height / 2 * Stuff.aim_x_pos;
        this.aim_button.position.y = UnityEngine.Screen.height / 2 - this.aim_height / 2 - UnityEngine.Screen.height / 2 * Stuff.aim_y_pos;
        this.reload_width = Stuff.reload_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.reload_height = Stuff.reload_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.reload_button.dimensions.x = this.reload_width;
        this.reload_button.dimensions.y = this.reload_height;
        this.reload_button.position.x = UnityEngine.Screen.width / 2 - this.reload_width / 2 + UnityEngine.Screen.height / 2 * Stuff.reload_x_pos;
        this.reload_button.position.y = UnityEngine.Screen.height / 2 - this.reload_height / 2 - UnityEngine.Screen.height / 2 * Stuff.reload_y_pos;
        this.prev_width = Stuff.prev_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.prev_height = Stuff.prev_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        // The next-size lines below overwrite this, so the switch control ends up with the next
        // size while pos1 is still centred using the prev size.
        this.prev_next_button.dimensions.x = this.prev_width;
        this.prev_next_button.dimensions.y = this.prev_height;
        this.prev_next_button.pos1.x = UnityEngine.Screen.width / 2 - this.prev_width / 2 + UnityEngine.Screen.height / 2 * Stuff.prev_x_pos;
        this.prev_next_button.pos1.y = UnityEngine.Screen.height / 2 - this.prev_height / 2 - UnityEngine.Screen.height / 2 * Stuff.prev_y_pos;
        this.next_width = Stuff.next_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.next_height = Stuff.next_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.prev_next_button.dimensions.x = this.next_width;
        this.prev_next_button.dimensions.y = this.next_height;
        this.prev_next_button.pos2.x = UnityEngine.Screen.width / 2 - this.next_width / 2 + UnityEngine.Screen.height / 2 * Stuff.next_x_pos;
        this.prev_next_button.pos2.y = UnityEngine.Screen.height / 2 - this.next_height / 2 - UnityEngine.Screen.height / 2 * Stuff.next_y_pos;
        this.crouch_width = Stuff.crouch_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.crouch_height = Stuff.crouch_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.crouch_button.dimensions.x = this.crouch_width;
        this.crouch_button.dimensions.y = this.crouch_height;
        // Crouch follows the same rule; with crouch_y_pos 0.2 at a height of 1080, position.y ends
        // 540 * 0.2 = 108 below its centred value.
        this.crouch_button.position.x = UnityEngine.Screen.width / 2 - this.crouch_width / 2 + UnityEngine.Screen.height / 2 * Stuff.crouch_x_pos;
        this.crouch_button.position.y = UnityEngine.Screen.height / 2 - this.crouch_height / 2 - UnityEngine.Screen.height / 2 * Stuff.crouch_y_pos;
    }
}
