/*
 * Toggles the free-gold panel by its local y position: above 1400 counts as hidden and moves it to
 * 0, and anything else sends it to 1900. A panel at exactly 1400 is treated as shown.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_tapjoymenu : MonoBehaviour
{
    public GameObject panel_freegold;
    public virtual void OnClick()
    {
        if (panel_freegold.transform.localPosition.y > 1400)
        {
            Vector3 shown = panel_freegold.transform.localPosition;
            shown.y = 0;
            panel_freegold.transform.localPosition = shown;
        }
        else
        {
            Vector3 hidden = panel_freegold.transform.localPosition;
            hidden.y = 1900;
            panel_freegold.transform.localPosition = hidden;
        }
    }
}
