using UnityEngine;

public class Prefab_destroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<AudioSource>().Play();
       // Gives the one-off sound 1.5 seconds before the object is removed, so longer clips are cut
       // short.
       Destroy(gameObject, 1.5f);
    }

   
}
