/*
 * Sizes and places five on-screen touch controls (fire, aim, reload, crouch, and the two-position
 * weapon switch) so they scale with screen height. Awake looks up the control components by scene
 * path. Start then runs the layout coroutine twice: once about 0.3 s after start and again about 2
 * s later, each pass reading the current Screen size and the shared Stuff size and offset values.
 * Every size is a Stuff size multiplied by Screen.height divided by normal_screen_height. Every
 * position centres the control on the screen and then shifts it by a Stuff offset measured in half
 * screen heights.
 */
using System;
[System.Serializable()]
public class NGUI_setup_script : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Reference height that the Stuff sizes are authored for, set to 800 in the constructor, so on
    /// an 800-pixel-tall screen the sizes are used unchanged.
    /// </summary>
    public float normal_screen_height;

    /// <summary>
    /// The width and height fields hold the last scaled sizes computed by SetButtons; each pass
    /// recomputes them and reads them back only to centre the matching control.
    /// </summary>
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

    public NGUI_setup_script()
    {
        this.normal_screen_height = 800;
    }

    public virtual void Awake()
    {
        // GameObject.Find returns null when no active object has this path, and the GetComponent
        // call on that null then throws, so all five objects under Manager/InputManager must exist
        // and be active when Awake runs.
        this.fire_button = ((TouchButton)UnityEngine.GameObject.Find("Manager/InputManager/Fire1").GetComponent(typeof(TouchButton)));
        this.aim_button = ((TouchButton)UnityEngine.GameObject.Find("Manager/InputManager/Aim").GetComponent(typeof(TouchButton)));
        this.reload_button = ((TouchButton)UnityEngine.GameObject.Find("Manager/InputManager/Reload").GetComponent(typeof(TouchButton)));
        this.crouch_button = ((TouchButton)UnityEngine.GameObject.Find("Manager/InputManager/Crouch").GetComponent(typeof(TouchButton)));
        this.prev_next_button = ((SelectTouch)UnityEngine.GameObject.Find("Manager/InputManager/SwitchWeapon").GetComponent(typeof(SelectTouch)));
    }

    public virtual System.Collections.IEnumerator Start()
    {
        // The first pass lays the controls out after its own 0.3 s delay. The second, started 2 s
        // later, recomputes everything from the Screen size and Stuff values current at that
        // moment and overwrites the first.
        this.StartCoroutine_Auto(this.SetButtons());
        yield return new UnityEngine.WaitForSeconds(2);
        this.StartCoroutine_Auto(this.SetButtons());
    }

    public virtual System.Collections.IEnumerator SetButtons()
    {
        // Until this delay ends, the buttons keep whatever dimensions and positions they already
        // had.
        yield return new UnityEngine.WaitForSeconds(0.3f);
        // Scale example: Stuff.fire_x_size 100 on a 720-pixel-tall screen gives 100 * (720 / 800)
        // = 90; the division is float because normal_screen_height is a float.
        this.fire_width = Stuff.fire_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.fire_height = Stuff.fire_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.fire_button.dimensions.x = this.fire_width;
        this.fire_button.dimensions.y = this.fire_height;
        // Screen.width / 2 and Screen.height / 2 are integer divisions, so odd sizes lose half a
        // pixel. Example at 1280x720 with width 90 and fire_x_pos 0.5: 640 - 45 + 360 * 0.5 = 775,
        // so an x_pos of 0 centres the control and 1 moves it right by half the screen height.
        this.fire_button.position.x = UnityEngine.Screen.width / 2 - this.fire_width / 2 + UnityEngine.Screen.height / 2 * Stuff.fire_x_pos;
        // The offset is subtracted here, so a positive fire_y_pos lowers position.y by that many
        // half screen heights from the centred value.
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
        // SelectTouch has one dimensions pair for both of its positions, and the next-size lines
        // below overwrite it. After a pass it therefore holds the next size, and the prev size is
        // used only to centre pos1.
        this.prev_next_button.dimensions.x = this.prev_width;
        this.prev_next_button.dimensions.y = this.prev_height;
        this.prev_next_button.pos1.x = UnityEngine.Screen.width / 2 - this.prev_width / 2 + UnityEngine.Screen.height / 2 * Stuff.prev_x_pos;
        this.prev_next_button.pos1.y = UnityEngine.Screen.height / 2 - this.prev_height / 2 - UnityEngine.Screen.height / 2 * Stuff.prev_y_pos;
        this.next_width = Stuff.next_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.next_height = Stuff.next_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.prev_next_button.dimensions.x = this.next_width;
        this.prev_next_button.dimensions.y = this.next_height;
        // pos2 is centred with the next size, the same way pos1 is centred with the prev size.
        this.prev_next_button.pos2.x = UnityEngine.Screen.width / 2 - this.next_width / 2 + UnityEngine.Screen.height / 2 * Stuff.next_x_pos;
        this.prev_next_button.pos2.y = UnityEngine.Screen.height / 2 - this.next_height / 2 - UnityEngine.Screen.height / 2 * Stuff.next_y_pos;
        this.crouch_width = Stuff.crouch_x_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.crouch_height = Stuff.crouch_y_size * (UnityEngine.Screen.height / this.normal_screen_height);
        this.crouch_button.dimensions.x = this.crouch_width;
        this.crouch_button.dimensions.y = this.crouch_height;
        this.crouch_button.position.x = UnityEngine.Screen.width / 2 - this.crouch_width / 2 + UnityEngine.Screen.height / 2 * Stuff.crouch_x_pos;
        this.crouch_button.position.y = UnityEngine.Screen.height / 2 - this.crouch_height / 2 - UnityEngine.Screen.height / 2 * Stuff.crouch_y_pos;
    }
}
