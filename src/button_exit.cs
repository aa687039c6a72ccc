/*
 * A click raises the shared Stuff.exitbutton_pushed flag, and Start clears it so each scene begins
 * unset.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_exit : MonoBehaviour
{
    public virtual void Start()
    {
        Stuff.exitbutton_pushed = false;
    }
    public virtual void OnClick()
    {
        Stuff.exitbutton_pushed = true;
    }
}
