/*
 * A click deactivates the buy screen and all of its children.
 */
using System;
using UnityEngine;
[Serializable()]
public class buy_no : MonoBehaviour
{
    public GameObject buy_screen;
    public virtual void OnClick()
    {
        buy_screen.SetActiveRecursively(false);
    }
}
