/*
 * A click moves the assigned panel to local y 1900, which the free-gold toggle treats as hidden,
 * and resets the shared award counter to zero.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_facebook_like : MonoBehaviour
{
    public GameObject tapjoy_panel;
    public virtual void OnClick()
    {
        Vector3 position = tapjoy_panel.transform.localPosition;
        position.y = 1900;
        tapjoy_panel.transform.localPosition = position;
        Stuff.tapjoy_award = 0;
    }
}
