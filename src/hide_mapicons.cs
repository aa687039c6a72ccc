/*
 * Every 0.2 s, checks the button panel's local x against -650. When the panel moves away, the icon
 * plays its shrink animation and hides its label and padlock. When the panel returns and the cloud
 * sync notice is not showing, the icon plays its grow animation and they reappear. icon_on holds
 * the last state, so each animation starts once per change.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class hide_mapicons : MonoBehaviour
{
    public GameObject icon;
    public GameObject button_panel;
    public bool icon_on;
    public GameObject label;
    public GameObject blocker_padlock;
    public GameObject cloudsync_button;
    //this script is on the map icons prefab and it makes sure that the map icons are hidden during equipment menu

    public virtual void Awake()
    {
        icon = this.gameObject;
        button_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buttons");
        cloudsync_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_top_bar/Button_cloudsync_notice");
    }

    public virtual void Start()
    {
        InvokeRepeating("FreqInvoke", 0, 0.2f);
    }

    public virtual void PlayReverse()
    {
        icon.animation.Play("icon_shrink");
        label.SetActive(false);
        // The padlock is optional and checked first; label is not checked, so it must be assigned.
        if (blocker_padlock) blocker_padlock.SetActive(false);
    }

    public virtual void PlayForward()
    {
        icon.animation.Play("icon_grow");
        label.SetActive(true);
        if (blocker_padlock) blocker_padlock.SetActive(true);
    }

    public virtual void FreqInvoke()
    {
        // An active icon at exactly 0.01 x scale resets icon_on to false, so the next check with
        // the panel at -650 plays the grow animation again. The float is compared exactly, so only
        // that exact value counts.
        if (icon.activeSelf) if (icon.transform.localScale.x == 0.01f) icon_on = false;
        if (button_panel.transform.localPosition.x != - 650 && icon_on)
        {
            icon_on = false;
            PlayReverse();
        }
        // The grow animation waits while the cloud sync notice found in Awake is active.
        if (button_panel.transform.localPosition.x == - 650 && !icon_on && !cloudsync_button.activeSelf)
        {
            icon_on = true;
            PlayForward();
        }
    }
}
