/*
 * Stops or destroys the Player when it enters this trigger, depending on the speed held in its
 * Contral_of_plan.
 */
using UnityEngine;

public class Wall : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Contral_of_plan control = other.gameObject.GetComponent<Contral_of_plan>();

            // Only speeds above 12 are fatal: a speed of 12 stops the player, while 12.5 destroys
            // it.
            if (control.speed > 12)
            {
                Destroy(other.gameObject);
            }
            else
            {
                control.speed = 0;
            }
           
        }
    }
}
