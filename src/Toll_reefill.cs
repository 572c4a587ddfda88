using UnityEngine;

public class Toll_reefill : MonoBehaviour
{
    GameObject player;
    Contral_of_plan play_helth;
    // Start is called before the first frame update
    void Start()
    {
        // Player cached in Start; if it is gone, this throws.
        player = GameObject.FindGameObjectWithTag("Player");
        play_helth = player.GetComponent<Contral_of_plan>();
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
            // Heals 75; helth clamps to 100 but still vibrates and flashes as if hit.
            play_helth.helth(75);
            Destroy(gameObject);
        }
    }
}
