/*
 * Plays this object's audio on click when the ammo label reads "0/0" or "0". Emptiness is judged
 * from the label text alone, and the label is found by its scene path once at Start.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_gunempty : MonoBehaviour
{
    public UILabel ammo_label;
    public virtual void Start()
    {
        ammo_label = (UILabel)GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel));
    }
    public virtual void OnClick()
    {
        if ((ammo_label.text == "0/0") || (ammo_label.text == "0"))
            audio.Play();
    }
}
