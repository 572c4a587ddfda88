using UnityEngine;

public class Jar_reefill : MonoBehaviour
{
    GameObject player;
    Contral_of_plan play_jar;
    // Start is called before the first frame update
    void Start()
    {
        // Player cached in Start; if it is gone, this throws.
        player = GameObject.FindGameObjectWithTag("Player");
        play_jar = player.GetComponent<Contral_of_plan>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 50, Space.World);
    }
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            // Refuels by 100, up to the 200 limit.
            play_jar.rfilltank();
            Destroy(gameObject);
        }
    }
}
