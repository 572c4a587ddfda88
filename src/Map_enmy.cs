/*
 * Registers its object and icon with the radar on Start, and removes them again when the object is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Map_enmy : MonoBehaviour
{
    public Image image;

    void Start()
    {
        Minimap_Radar_System.RegisterRadarObject(gameObject, image);
    }

    void Update()
    {

    }

    void OnDestroy()
    {
        Minimap_Radar_System.RemoveRadarObject(gameObject);
    }

}
