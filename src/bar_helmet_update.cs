/*
 * Works like the health bar but for the helmet. Every frame it sets this bar's width from the
 * helmet hit points and writes "hitpoints/max" into a label. The sprite is hidden once the helmet
 * reaches zero. The player reference comes from the "Player" object at Start.
 */
using System;
using UnityEngine;
[Serializable()]
public class bar_helmet_update : MonoBehaviour
{
    public PlayerHealth player_health;
    public UILabel helmet_label;
    public UISlicedSprite sprite_script;
    public float factor;
    public int helmet_int;
    public bool visible;
    public bar_helmet_update()
    {
        visible = true;
    }
    public virtual void Start()
    {
        player_health = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
        sprite_script = (UISlicedSprite)GetComponent(typeof(UISlicedSprite));
    }
    public virtual void Update()
    {
        // The enabled check makes hiding happen only once, and visible lets the sprite return when
        // hit points rise above zero again.
        if ((player_health.helmet_hitpoints <= 0) && sprite_script.enabled)
        {
            sprite_script.enabled = false;
            visible = false;
        }
        else if ((player_health.helmet_hitpoints > 0) && !visible)
        {
            sprite_script.enabled = true;
            visible = true;
        }
        // factor is computed only once, after a helmet is equipped, and stays 0 until then;
        // helmet_max 50 gives factor 4, so 25 hit points give a width of 100.
        if ((factor == 0) && Stuff.helmet_equipped != null)
            factor = 200 / player_health.helmet_max;
        helmet_int = (int)player_health.helmet_hitpoints;
        // At zero or fewer hit points the width is left as it was, because the sprite is already
        // hidden.
        if (player_health.helmet_hitpoints > 0)
        {
            float width = player_health.helmet_hitpoints * factor;
            Vector3 scale = transform.localScale;
            scale.x = width;
            transform.localScale = scale;
        }
        helmet_label.text = helmet_int + "/" + player_health.helmet_max;
    }
}
