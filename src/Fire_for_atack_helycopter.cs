using UnityEngine;

public class Fire_for_atack_helycopter : MonoBehaviour
{
    ParticleSystem p;
    public bool startfire;
    GameObject target;

    // Start is called before the first frame update
    void Start()
    {
        p = GetComponent<ParticleSystem>();
        // Held paused until startfire is set; once set, it plays every frame and is never stopped
        // here.
        p.Pause(true);
        target = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // The player is looked up only in Start; once it is destroyed the gun does nothing.
        if (startfire && target != null)
        {
            transform.LookAt(target.transform.position);
            p.Play(true);
        }
       
    }

}
