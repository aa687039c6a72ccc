/*
 * A click sets the shared Stuff.exit_menu_off flag; nothing in this class clears it.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_exit_no : MonoBehaviour
{
    public virtual void OnClick()
    {
        Stuff.exit_menu_off = true;
    }
}
