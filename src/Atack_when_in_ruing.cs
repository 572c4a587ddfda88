/*
 * Runs an attack helicopter's behaviour. Update finds the player each frame and measures the
 * distance. Beyond mindestans, the WaypointProgressTracker is left to fly the helicopter and the
 * gun's startfire flag is cleared. Within range, the tracker is switched off, the helicopter faces
 * the player, and move_to_atack sets the flag and holds the helicopter between retreatdistance and
 * stoppingdistance.
 */
using UnityEngine;
using UnityStandardAssets.Utility;
public class Atack_when_in_ruing : MonoBehaviour
{

    public float speed;
    public float stoppingdistance;
    public float retreatdistance;
    public float timebshots;
    public float starttimeshot;
    public float destans;
    GameObject player;
    WaypointProgressTracker tracker;
    /// <summary>
    /// Attack range. At the default of 10, a player 12 units away leaves the helicopter on its
    /// waypoints, and one 8 units away draws an attack.
    /// </summary>
    public float mindestans = 10;
    public GameObject the_gun_for_helycupter;
    Fire_for_atack_helycopter fire_for_atack;


    // Start is called before the first frame update
    void Start()
    {
        fire_for_atack = the_gun_for_helycupter.GetComponent<Fire_for_atack_helycopter>();
        tracker = GetComponent<WaypointProgressTracker>();
        tracker.enabled = true;
        timebshots = starttimeshot;

        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            destans = (transform.position - player.transform.position).magnitude;
            if (destans > mindestans)
            {
                tracker.enabled = true;
                // Leaving range hands movement back to the tracker and clears the flag that
                // Fire_for_atack_helycopter reads.
                fire_for_atack.startfire = false;
            }

            else
            {
                transform.LookAt(player.transform.position);
                move_to_atack();
                // The tracker is off while in range, so waypoint steering does not fight the
                // direct moves made here.
                tracker.enabled = false;
            }


        }
    }
    public void move_to_atack()
    {
        shot();
    
        if (Vector3.Distance(transform.position,player.transform.position) > stoppingdistance)
        {
            transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
        }
        else if (Vector3.Distance(transform.position, player.transform.position) < stoppingdistance && Vector2.Distance(transform.position, player.transform.position) > retreatdistance)
        {
            transform.position = transform.position;
        }
        else if (Vector3.Distance(transform.position, player.transform.position) < retreatdistance)
        {
            // MoveTowards with a negative step moves away from the target, so the helicopter backs
            // off at speed units per second.
            transform.position = Vector3.MoveTowards(transform.position, player.transform.position, -speed * Time.deltaTime);
        }
    }
    public void shot()
    {
        fire_for_atack.startfire = true;
        
    }
}
