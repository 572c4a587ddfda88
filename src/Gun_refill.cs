/*
 * Ammo pickup that spins at 50 degrees per second around the world up axis.
 */
using UnityEngine;

public class Gun_refill : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 50,Space.World);
    }
    private void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.tag == "Player")
        {
            // Passes 300 to the static Start_fire.refill, so the pickup needs no reference to the
            // gun, and then removes itself.
            Start_fire.refill(300);
            Destroy(gameObject);
        }
    }
}
