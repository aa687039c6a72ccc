/*
 * Each frame sizes a bar to the player's armor and writes "current/max" to a label. The bar's
 * sprite is hidden while armor is zero or below and shown again once armor is positive.
 */
using System;
[System.Serializable()]
public class bar_armor_update : UnityEngine.MonoBehaviour
{
    public PlayerHealth player_health;

    public UILabel armor_label;

    public UISlicedSprite sprite_script;

    public float factor;

    public int armor_int;

    public bool visible;

    public bar_armor_update()
    {
        this.visible = true;
    }

    public virtual void Start()
    {
        this.player_health = ((PlayerHealth)UnityEngine.GameObject.Find("Player").GetComponent(typeof(PlayerHealth)));
        this.sprite_script = ((UISlicedSprite)this.GetComponent(typeof(UISlicedSprite)));
    }

    public virtual void Update()
    {
        if (this.player_health.armor_hitpoints <= 0 && this.sprite_script.enabled)
        {
            this.sprite_script.enabled = false;
            this.visible = false;
        }
        else if (this.player_health.armor_hitpoints > 0 && !this.visible)
        {
            this.sprite_script.enabled = true;
            this.visible = true;
        }
        // factor maps full armor to a width of 200. It is computed only on a frame where it is
        // still 0 and Stuff.armor_equipped is set: armor_max 50 gives 4, so 25 armor draws a
        // 100-wide bar. Until then factor is 0 and any positive armor gives a width of 0.
        if (this.factor == 0 && Stuff.armor_equipped != null)
        {
            this.factor = 200 / this.player_health.armor_max;
        }
        // The cast drops the fraction, so 12.7 armor shows as 12.
        this.armor_int = ((int)this.player_health.armor_hitpoints);
        // At zero or below the width keeps its last value, and the hidden sprite stands in for an
        // empty bar.
        if (this.player_health.armor_hitpoints > 0)
        {
            float barWidth = this.player_health.armor_hitpoints * this.factor;
            UnityEngine.Vector3 barScale = this.transform.localScale;
            barScale.x = barWidth;
            this.transform.localScale = barScale;
        }
        this.armor_label.text = this.armor_int + "/" + this.player_health.armor_max;
    }
}
