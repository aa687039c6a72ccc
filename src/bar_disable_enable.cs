/*
 * Each frame enables the attached UISlicedSprite while the object's x scale is positive and
 * disables it when the x scale is zero or below, so a bar that other code shrinks to zero width
 * also stops drawing.
 */
using System;
[System.Serializable()]
public class bar_disable_enable : UnityEngine.MonoBehaviour
{
    public UISlicedSprite sprite_script;

    public virtual void Start()
    {
        this.sprite_script = ((UISlicedSprite)this.GetComponent(typeof(UISlicedSprite)));
    }

    public virtual void Update()
    {
        if (this.transform.localScale.x <= 0 && this.sprite_script.enabled)
        {
            this.sprite_script.enabled = false;
        }
        else if (this.transform.localScale.x > 0 && !this.sprite_script.enabled)
        {
            this.sprite_script.enabled = true;
        }
    }
}
