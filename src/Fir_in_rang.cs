/*
 * Turret that turns to face the player every frame and launches rock prefabs while the player is
 * within minedistance.
 */
using UnityEngine;

public class Fir_in_rang : MonoBehaviour
{
    GameObject player;
    [SerializeField] float distance;
    [SerializeField] GameObject rock;
    [SerializeField] float minedistance = 10;
    [SerializeField] float fire_time = 1;
    [SerializeField] float speed_fire = 10;


    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            distance = Vector3.Distance(transform.position, player.transform.position);
            transform.LookAt(player.transform.position);
            // The timer counts down even when the player is out of range, so a player entering
            // range after the wait has passed is fired at immediately.
            fire_time = fire_time - Time.deltaTime;

            if (Vector3.Distance(transform.position, player.transform.position) < minedistance)
            {
                if (fire_time < 0)
                {
                    Instantiate(rock, transform.position, Quaternion.identity);
                    // After a shot, the next one waits speed_fire seconds. With the defaults, the
                    // first shot can come after 1 s and later shots every 10 s.
                    fire_time = speed_fire;
                }
            }
        }
        
    }
}
