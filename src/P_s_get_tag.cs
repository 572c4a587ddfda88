/*
 * Destroys its object on any particle collision, logging first when the colliding object is tagged
 * Player.
 */
using UnityEngine;

public class P_s_get_tag : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    

    void OnParticleCollision(GameObject other)
    {


        if (other.tag == "Player")
        {
            Debug.Log("oooooooooooooooooooooooooooooooooooooooooooooooo");
        }
        Destroy(gameObject);
    }

}
