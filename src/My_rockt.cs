using UnityEngine;


public class My_rockt : MonoBehaviour
{
    public GameObject p;
    public GameObject target;
    public bool have_target;
    [SerializeField] float sped = 5;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 30);
        // Takes the target at launch from the centre-screen raycast; with none, it flies straight
        // ahead.
        target = Cam_recast_enamy.target;
        if (target != null)
        {
            have_target = true; 
        }
        else
        {
            have_target = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // A target destroyed first (by another rocket) leaves this one flying straight on.
        if (have_target && target != null)
        {
            // Steps 0.5 units per frame with no deltaTime.
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, .5f);
        }
        else
        {
            transform.Translate(Vector3.forward * Time.deltaTime * sped);
        }
       
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "enamy")
        {
            ex();
            // The hit enemy is deleted outright, without its own health or destruction effects.
            Destroy(other.gameObject);

        }
       

    }

    void ex()
    {
        Instantiate(p, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
}
