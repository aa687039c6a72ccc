/*
 * A click sets Stuff.ad_shown and opens a fixed store-page address.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_rate : MonoBehaviour
{
    public virtual void OnClick()
    {
        Stuff.ad_shown = true;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylevik.enemystrike2");
    }
}
