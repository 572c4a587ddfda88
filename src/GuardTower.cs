/*
 * Guard tower that faces the player each frame and plays its particle gun only while the player is
 * within minedistance.
 */
using UnityEngine;

public class GuardTower : MonoBehaviour
{
    [SerializeField] GameObject player;
    [SerializeField] float distance;
    ParticleSystem p;
    public bool startfire;
    
    [SerializeField] float minedistance=10;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        p = GetComponent<ParticleSystem>();
        p.Pause(true);
    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            distance = Vector3.Distance(transform.position, player.transform.position);
            transform.LookAt(player.transform.position);
            if (Vector3.Distance(transform.position, player.transform.position) < minedistance)
            {
                p.Play(true);

            }
            else
            {
                // Pause freezes the particle system in place instead of clearing it, and Play
                // resumes from there.
                p.Pause(true);
            }

        }
    }
}
