/*
 * Works the same way as the house-ad exit button. It unbinds billing, sends a tracking event
 * naming Stuff.housead_exit, and calls Application.Quit. It then opens a store page: a fixed
 * address for "EnemyStrike", or otherwise the prefix followed by that name.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_other_game : MonoBehaviour
{
    public virtual void OnClick()
    {
        GoogleIAB.unbindService();
        Track.SingleEvent("ClickedHouseAd:" + Stuff.housead_exit);
        Application.Quit();
        if (Stuff.housead_exit == "EnemyStrike")
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.SyleVik.EnemyStrike");
        else
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylevik." + Stuff.housead_exit);
    }
}
