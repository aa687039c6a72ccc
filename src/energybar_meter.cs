using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class energybar_meter : MonoBehaviour
{
    public UISlicedSprite[] energybars = new UISlicedSprite[9] {null, null, null, null, null, null, null, null, null};
    public GameObject Group_mission;
    public GameObject Group_noEnergy;
    public bool noEnergy_tracked;
    public GameObject unlimited_label;
    //this script is running the energy bar meter, with the count of energy.
    //it also runs the OutOfEnergy track event.

    public virtual void Start()
    {
        unlimited_label.SetActive(false);
        InvokeRepeating("FreqInvoke", 0.1f, 0.2f);
    }

    public virtual void FreqInvoke()
    {
        if (!(Stuff.equip[64] == 54763))
        {
            //this is to fix the energy index, division by 31 has proven to produce errors in clearing some of the segments
            if (Stuff.equip[11] * 31 != Stuff.equip[31]) Stuff.equip[11] = Stuff.equip[31] / 31;
            //this is just a failsafe
            if (Stuff.equip[11] > 9)
            {
                Stuff.equip[11] = 9;
                Stuff.equip[31] = 279;
            }
            //this is to hide the unlimited energy text
            unlimited_label.SetActive(false);
            for (int i = 0; i < Stuff.equip[11]; i++)energybars[i].color = new Color32(0, 255, 255, 255);
            for (int i = Stuff.equip[11]; i < 9; i++)energybars[i].color = new Color32(0, 0, 0, 200);
        }
        else
        {
            for (int i = 0; i < 9; i++)energybars[i].color = new Color32(0, 75, 255, 255);
            unlimited_label.SetActive(true);
            Stuff.equip[11] = 9;
            Stuff.equip[31] = 279;
        }
        //this is the OutOfEnergy track event
        if (Stuff.equip[11] <= 0)
        {
            Group_noEnergy.SetActive(true);
            Group_mission.SetActive(false);
            if (!noEnergy_tracked)
            {
                noEnergy_tracked = true;
                Track.SingleEvent("Energy:OutOfEnergy");
            }
        }
        else
        {
            Group_noEnergy.SetActive(false);
            Group_mission.SetActive(true);
            noEnergy_tracked = false;
        }
    }
}
