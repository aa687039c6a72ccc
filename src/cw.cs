/*
 * A click unbinds the billing service, logs the house ad that was tapped, calls Application.Quit
 * and then opens the store page for Stuff.housead_exit. "EnemyStrike" maps to a fixed address with
 * different letter casing. Any other name is appended to a shared package prefix.
 */
using System;
using UnityEngine;
[Serializable()]
public class cw : MonoBehaviour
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
