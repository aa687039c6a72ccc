/*
 * Fades a UILabel or UISlicedSprite according to its world y position. It is fully opaque from
 * -0.7 to 0.4 and fades linearly to about zero toward 0.8 above and -0.85 below. Beyond those
 * points it is invisible. is_label chooses which component Awake fetches and Update drives. Each
 * frame changes only the alpha of a copied color and writes it back.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class equipmenu_alpha_fix : MonoBehaviour
{
    public float world_position_y;
    public GameObject thisobject;
    public UISlicedSprite slicedsprite;
    public UILabel label;
    /// <summary>
    /// Read once in Awake, so it must be set in the inspector; changing it later makes Update use a
    /// component that was never fetched.
    /// </summary>
    public bool is_label = false;

    public virtual void Awake()
    {
        thisobject = this.gameObject;
        if (is_label) label = (UILabel)GetComponent(typeof(UILabel)); else slicedsprite = (UISlicedSprite)GetComponent(typeof(UISlicedSprite));
    }

    public virtual void Update()
    {
        // World y is used, so scrolling any parent moves the element through the fade bands.
        world_position_y = transform.position.y;
        if (is_label)
        {
            // Alpha is 2 - 2.5y: 1 at y = 0.4, 0.5 at y = 0.6, 0 at y = 0.8.
            if (world_position_y > 0.4f && world_position_y < 0.8f)
            {
                Color temp_color = label.color;
                temp_color.a = -10 * (world_position_y / 4) + 2f;
                label.color = temp_color;
            }
            // Alpha is about 6.67y + 5.66: about 0.99 at y = -0.7, about 0.49 at y = -0.775, and a
            // little below zero at y = -0.85.
            if (world_position_y > - 0.85f && world_position_y < - 0.7f)
            {
                Color temp_color = label.color;
                temp_color.a = 10 * (world_position_y / 1.5f) + 5.66f;
                label.color = temp_color;
            }
            // The four bands have matching open and closed bounds, so each y falls in exactly one
            // of them.
            if (world_position_y <= 0.4f && world_position_y >= - 0.7f)
            {
                Color temp_color = label.color;
                temp_color.a = 1;
                label.color = temp_color;
            }
            if (world_position_y >= 0.8f || world_position_y <= - 0.85f)
            {
                Color temp_color = label.color;
                temp_color.a = 0;
                label.color = temp_color;
            }
        }
        else
        {
            // Same bands and formulas as the label branch, applied to the sprite.
            if (world_position_y > 0.4f && world_position_y < 0.8f)
            {
                Color temp_color = slicedsprite.color;
                temp_color.a = -10 * (world_position_y / 4) + 2f;
                slicedsprite.color = temp_color;
            }
            if (world_position_y > - 0.85f && world_position_y < - 0.7f)
            {
                Color temp_color = slicedsprite.color;
                temp_color.a = 10 * (world_position_y / 1.5f) + 5.66f;
                slicedsprite.color = temp_color;
            }
            if (world_position_y <= 0.4f && world_position_y >= - 0.7f)
            {
                Color temp_color = slicedsprite.color;
                temp_color.a = 1;
                slicedsprite.color = temp_color;
            }
            if (world_position_y >= 0.8f || world_position_y <= - 0.85f)
            {
                Color temp_color = slicedsprite.color;
                temp_color.a = 0;
                slicedsprite.color = temp_color;
            }
        }
    }
}
