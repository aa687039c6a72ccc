/*
 * Hides the first-purchase panel by moving it to local y 1400 rather than deactivating it; x and z
 * stay unchanged.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_close_firstpurchase : MonoBehaviour
{
    public GameObject firstpurchase_panel;
    public virtual void OnClick()
    {
        Vector3 position = firstpurchase_panel.transform.localPosition;
        position.y = 1400;
        firstpurchase_panel.transform.localPosition = position;
    }
}
