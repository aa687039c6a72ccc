/*
 * The offer-wall listener on "Tapjoy_Listener_INIT".
 */
using System;
using UnityEngine;

[Serializable()]
public class TapjoySample_ES : MonoBehaviour
{
}
