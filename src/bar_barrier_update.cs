/*
 * Each frame sizes a bar to the Barrier_System's barrier_health and writes "health/max" into
 * helmet_label. The sprite is hidden while health is zero or below and re-enabled once health is
 * positive again.
 */
using System;
[System.Serializable()]
public class bar_barrier_update : UnityEngine.MonoBehaviour
{
    public barrier_health barrierhealth;

    public UILabel helmet_label;

    public UISlicedSprite sprite_script;

    public float factor;

    public int helmet_int;

    public bool visible;

    public bar_barrier_update()
    {
        this.visible = true;
    }

    public virtual void Start()
    {
        this.barrierhealth = ((barrier_health)UnityEngine.GameObject.Find("Barrier_System").GetComponent(typeof(barrier_health)));
        this.sprite_script = ((UISlicedSprite)this.GetComponent(typeof(UISlicedSprite)));
    }

    public virtual void Update()
    {
        if (this.barrierhealth.health <= 0 && this.sprite_script.enabled)
        {
            this.sprite_script.enabled = false;
            this.visible = false;
        }
        else if (this.barrierhealth.health > 0 && !this.visible)
        {
            this.sprite_script.enabled = true;
            this.visible = true;
        }
        // Computed on the first Update and kept after that; 200f forces float division, so
        // health_max 400 gives 0.5 and 150 health draws a 75-wide bar. Later changes to health_max
        // are not picked up.
        if (this.factor == 0)
        {
            this.factor = 200f / this.barrierhealth.health_max;
        }
        this.helmet_int = this.barrierhealth.health;
        // Skipped at zero or below, so the bar keeps its last width while its sprite is hidden.
        if (this.barrierhealth.health > 0)
        {
            float barWidth = this.barrierhealth.health * this.factor;
            UnityEngine.Vector3 barScale = this.transform.localScale;
            barScale.x = barWidth;
            this.transform.localScale = barScale;
        }
        this.helmet_label.text = this.helmet_int + "/" + this.barrierhealth.health_max;
    }
}
