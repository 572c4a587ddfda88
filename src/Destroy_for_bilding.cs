/*
 * Removes a building after a set number of particle collisions.
 */
using UnityEngine;

public class Destroy_for_bilding : MonoBehaviour
{
    public GameObject des;
    public int power = 10;

    // Update is called once per frame
    void Update()
    {
       
    }
    void OnParticleCollision(GameObject other)
    {
        if (other.tag== "Player")
        {
            Debug.Log("oooooooooooooooooooooooooooooooooooooooooooooooo");
        }
         // Each collision from any particle source counts. At the default power of 10, the tenth
         // hit spawns des and destroys the building.
         power = power - 1;
        if (power == 0)
        {
            Instantiate(des, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }

    }
}
