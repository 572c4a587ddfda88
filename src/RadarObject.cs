/*
 * Pairs a radar icon image with the game object it stands for.
 */
using UnityEngine;
using UnityEngine.UI;

public class RadarObject
{
    public Image icon { get; set; }
    public GameObject owner { get; set; }
    
}
