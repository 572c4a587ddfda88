using UnityEngine;

public class Rock_refill : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins 50 degrees per second around world up.
        transform.Rotate(Vector3.up * Time.deltaTime * 50, Space.World);
    }
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            // Grants 8 rockets, clamped to a maximum of 8 in total.
            Cam_recast_enamy.getrocket(8);
            Destroy(gameObject);
        }
    }
}
