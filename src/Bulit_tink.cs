using UnityEngine;

public class Bulit_tink : MonoBehaviour
{
    Contral_of_plan get_player_damg;
    Rigidbody rb;
    public GameObject player;
    Vector3 poss;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        get_player_damg = player.GetComponent<Contral_of_plan>();
        poss = player.transform.position;
        // Faces along the line from this bullet to the player.
        transform.rotation = Quaternion.LookRotation(poss - transform.position);
        // Removed after 30 seconds even if it hits nothing.
        Destroy(gameObject, 30);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves up to 2 units per frame with no deltaTime, so its speed follows the frame rate;
        // the target point was fixed in Start and does not track the player.
        transform.position = Vector3.MoveTowards(transform.position, poss, 2 );
        if (transform.position == poss)
        {

        }

        
    }
    /// <summary>
    /// Any trigger destroys the bullet; only the Player tag also costs 10 health.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
         if (other.gameObject.tag == "Player")
        {
            get_player_damg.helth(-10);
            Destroy(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

        

       
    }

}
