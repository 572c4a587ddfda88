using UnityEngine;

public class For_missile_launcher : MonoBehaviour
{
    GameObject target;
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");

    }

    // Update is called once per frame
    void Update()
    {
        // Searched for again each frame; the launcher only tracks the player and does not fire.
        target = GameObject.FindGameObjectWithTag("Player");
        if (target != null)
        {


            transform.LookAt(target.transform.position);

        }
    }
}
