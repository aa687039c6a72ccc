/*
 * Handles the add-money button on a store's buy screen. It points the attached play-animation
 * component at the animation of the current store panel, closes the buy screen, and sets where the
 * back button leads. The four store animations are assigned in the inspector.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_addmoney : MonoBehaviour
{
    public GameObject buy_screen;
    public UIButtonPlayAnimation_DUU panel_animation;
    public Animation store_guns;
    public Animation store_armor;
    public Animation store_equipment;
    public Animation store_boosttech;
    public virtual void Awake()
    {
        panel_animation = (UIButtonPlayAnimation_DUU)GetComponent(typeof(UIButtonPlayAnimation_DUU));
    }
    public virtual void OnClick()
    {
        // Stuff.store_name picks the target; any other name keeps the previous target.
        switch (Stuff.store_name)
        {
        case "Panel_store_guns":
            panel_animation.target = store_guns;
            break;
        case "Panel_store_armor":
            panel_animation.target = store_armor;
            break;
        case "Panel_store_equipment":
            panel_animation.target = store_equipment;
            break;
        case "Panel_store_boosttech":
            panel_animation.target = store_boosttech;
            break;
        }
        buy_screen.SetActiveRecursively(false);
        // The shared back-button state is cleared and pointed at the store root panel.
        Stuff.back_button_set = false;
        Stuff.store_back_button = "Panel_store";
    }
}
