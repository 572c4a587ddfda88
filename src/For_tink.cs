using UnityEngine;

public class For_tink : MonoBehaviour
{
    public GameObject target;
    ParticleSystem p;
    public GameObject gun;
    float minedistance = 10;
    // Start is called before the first frame update
    void Start()
    {
        p = gun.GetComponent <ParticleSystem>();

        target = GameObject.FindGameObjectWithTag("Player");

    }

    // Update is called once per frame
    void Update()
    {
        // Once the player is destroyed the tank stops. Until then the gun plays all the time, with
        // no range check.
        if (target != null)
        {
            transform.LookAt(target.transform.position);
            p.Play(true);
        }
    }
}
