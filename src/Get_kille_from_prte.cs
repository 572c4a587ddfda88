/*
 * Destroys its own object the first time any particle hits it, whatever the source of the
 * particle.
 */
using UnityEngine;

public class Get_kille_from_prte : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    

    void OnParticleCollision(GameObject other)
    {

        Destroy(gameObject);
        print("Destroy (other.gameObject);");
    }

}
