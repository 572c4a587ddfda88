using UnityEngine;

public class LLook_att : MonoBehaviour
{
    GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        // Stored but not used anywhere here.
        player = GameObject.FindGameObjectWithTag("Player");

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
