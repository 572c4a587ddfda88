using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Radar on the HUD: each registered object gets a copy of its icon, placed every frame by the
/// object's offset from the player, turned by the player's heading and scaled by mapScale.
/// </summary>
public class Minimap_Radar_System : MonoBehaviour
{
    public Transform playerPos;
    public float mapScale = 1f;
    public static List<RadarObject> radObjects = new List<RadarObject>();

    public static void RegisterRadarObject(GameObject o, Image i)
    {
        Image image = Instantiate(i);
        radObjects.Add(new RadarObject() { owner = o, icon = image });
    }

    public static void RemoveRadarObject(GameObject o)
    {
        foreach (RadarObject r in radObjects.FindAll(r => r.owner == o))
        {
            Destroy(r.icon.gameObject);
            radObjects.Remove(r);
        }
    }

    void Update()
    {
        if (playerPos == null) return;
        Vector3 heading = playerPos.forward;
        heading.y = 0;
        heading = heading.normalized;
        foreach (RadarObject r in radObjects)
        {
            Vector3 offset = r.owner.transform.position - playerPos.position;
            // Across is to the player's right, ahead along the player's heading; up on the radar is ahead.
            float across = offset.x * heading.z - offset.z * heading.x;
            float ahead = offset.x * heading.x + offset.z * heading.z;
            r.icon.transform.position = transform.position + new Vector3(across, ahead, 0) * mapScale;
        }
    }
}
