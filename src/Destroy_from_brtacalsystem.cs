/*
 * Destroys an object on its first hit by "Playergun" particles, leaving a random effect from gif
 * and the des prefab behind.
 */
using UnityEngine;

public class Destroy_from_brtacalsystem : MonoBehaviour
{
    public GameObject des;
    public GameObject[] gif;
    void OnParticleCollision(GameObject other)
    {

        if (other.tag == "Playergun")
        {
            // The integer Random.Range excludes its upper bound, so any index of gif can be
            // picked; gif needs at least one entry.
            int gifindex = Random.Range(0, gif.Length);
            Instantiate(gif[gifindex], transform.position, Quaternion.Euler(0, 0, 90));
            Instantiate(des, transform.position, Quaternion.identity);
            Destroy(gameObject);

        }
    }
}
