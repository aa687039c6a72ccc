/*
 * A click opens a fixed store-page address through Application.OpenURL.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_moregames_playhaven : MonoBehaviour
{
    public virtual void OnClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylevik.enemystrike2");
    }
}
