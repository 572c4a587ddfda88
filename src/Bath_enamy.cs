/*
 * Moves an enemy through the bath waypoints in order and loops back to the first, as long as the
 * tagged Player is farther away than mindestans. Once the player is closer, the enemy turns to
 * face it and then approaches, holds or backs away, depending on stoppingdistance and
 * retreatdistance. The player is looked up once in Start and reused every frame.
 */
using UnityEngine;

    public class Bath_enamy : MonoBehaviour
    {
        public Transform[] bath;
        /// <summary>
        /// Index of the waypoint being targeted. Update wraps it back to 0 when it reaches
        /// bath.Length.
        /// </summary>
        int carantbath;

        public float speed;
    
        public float stoppingdistance;
        public float retreatdistance;
    
    
    
        public float timebshots;
        public float starttimeshot;
        public float destans;
        /// <summary>
        /// Distance that switches between patrolling and chasing. With the default of 10, a player
        /// 12 units away leaves the enemy patrolling, and one 8 units away makes it chase.
        /// </summary>
        public float mindestans = 10;
        GameObject player;

    // Use this for initialization
    void Start()
        {
            // The shot timer starts full at starttimeshot, and move_to_atack lowers it by the
            // frame time while it is above zero.
            timebshots = starttimeshot;
            player = GameObject.FindGameObjectWithTag("Player");
        }



        // Update is called once per frame
        void Update()
        {
            // The player is looked up only in Start; once it is destroyed the enemy stops.
            if (player == null) return;

            if (carantbath >= bath.Length)
            {
                carantbath = 0;
            }
            destans = (transform.position - player.transform.position).magnitude;

            if (destans > mindestans)
            {
                // Unity's Vector3 != compares approximately, so reaching a waypoint through
                // MoveTowards counts as arrival, and the index advances on the following frame.
                if (transform.position != bath[carantbath].position)
                {
                    transform.LookAt(bath[carantbath].position);
                    transform.position = Vector3.MoveTowards(transform.position, bath[carantbath].position, speed * Time.deltaTime);

                }
                else
                {
                    carantbath++;
                }
            }
            else {
                transform.LookAt(player.transform.position);
                move_to_atack();
            }
        }

        /// <summary>
        /// Works in three distance bands. Beyond stoppingdistance the enemy closes in; between
        /// retreatdistance and stoppingdistance it stays put; inside retreatdistance the negative
        /// step given to MoveTowards pushes it away from the player. At exactly either boundary no
        /// branch matches, so it does not move that frame.
        /// </summary>
        public void move_to_atack()
        {
            if (Vector3.Distance(transform.position, player.transform.position) > stoppingdistance)
            {
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
            }
            else if (Vector3.Distance(transform.position, player.transform.position) < stoppingdistance && Vector3.Distance(transform.position, player.transform.position) > retreatdistance)
            {
                transform.position = transform.position;
            }
            else if (Vector3.Distance(transform.position, player.transform.position) < retreatdistance)
            {
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, -speed * Time.deltaTime);
            }


            if (timebshots <= 0)
            {

            }
            else
            {
                timebshots -= Time.deltaTime;
            }

        }

        public void shot()
        { }

    }
