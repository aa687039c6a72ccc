/*
 * Each frame sets a bar's x scale to twice the Barrier_System's health and writes "health/max" to
 * barrier_label, so 100 health gives a width of 200 whatever health_max is.
 */
using System;
[System.Serializable()]
public class bar_barrierhealth_update : UnityEngine.MonoBehaviour
{
    public barrier_health barrierHealth;

    public UILabel barrier_label;

    public UISlicedSprite sprite_script;

    public virtual void Start()
    {
        this.barrierHealth = ((barrier_health)UnityEngine.GameObject.Find("Barrier_System").GetComponent(typeof(barrier_health)));
        this.sprite_script = ((UISlicedSprite)this.GetComponent(typeof(UISlicedSprite)));
    }

    public virtual void Update()
    {
        // This only disables the sprite; nothing in this component enables it again. The width is
        // still written when health is zero or negative.
        if (this.barrierHealth.health <= 0)
        {
            this.sprite_script.enabled = false;
        }
        float barWidth = this.barrierHealth.health * 2;
        UnityEngine.Vector3 barScale = this.transform.localScale;
        barScale.x = barWidth;
        this.transform.localScale = barScale;
        this.barrier_label.text = this.barrierHealth.health + "/" + this.barrierHealth.health_max;
    }
}
