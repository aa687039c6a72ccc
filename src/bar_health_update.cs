/*
 * Every frame this sets the bar's width from the player's health and writes "health/max" into a
 * label. The sprite is hidden while health is zero or less. PlayerHealth is looked up on the
 * object named "Player" at Start, so that object must already exist.
 */
using System;
using UnityEngine;
[Serializable()]
public class bar_health_update : MonoBehaviour
{
    public PlayerHealth player_health;
    public int health_int;
    public UILabel label;
    public UISlicedSprite sprite_script;
    public bool visible;
    public float factor;
    public bar_health_update()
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
        // visible holds the last shown state, so the sprite is re-enabled only once, on the frame
        // health rises above zero.
        if (player_health.health <= 0)
        {
            sprite_script.enabled = false;
            visible = false;
        }
        else if ((player_health.health > 0) && !visible)
        {
            sprite_script.enabled = true;
            visible = true;
        }
        health_int = (int)player_health.health;
        // Width runs from 0 to 200 units: maxHealth 100 gives factor 2, so 75 health sets x scale
        // to 150.
        factor = 200 / player_health.maxHealth;
        float width = player_health.health * factor;
        Vector3 scale = transform.localScale;
        scale.x = width;
        transform.localScale = scale;
        // Health is cut to an int for display, so 74.6 of 100 reads "74/100".
        label.text = health_int + "/" + player_health.maxHealth;
    }
}
