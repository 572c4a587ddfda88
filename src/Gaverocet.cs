/*
 * Acts as a rocket pickup. When the Player enters its trigger, it destroys itself and refills the
 * player's Move_helycob to 8 rockets, with all rocket models shown again.
 */
using UnityEngine;

public class Gaverocet : MonoBehaviour
{
    Move_helycob addrok;
    

    // Use this for initialization
    void Start()
    {
        addrok = GameObject.FindGameObjectWithTag("Player").GetComponent<Move_helycob>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)

    {
        if (other.tag == "Player")
        {
            Destroy(gameObject); //***********************************
            addrok.setrockdes = 0;
            addrok.countofrocet = 8;
            addrok.relodrok();
        }
    }

}
