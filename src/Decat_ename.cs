using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enemy with health that drops from Playergun particles and player missiles, leaving a random
/// effect and a wreck prefab when destroyed.
/// </summary>
public class Decat_ename : MonoBehaviour
{

    public GameObject des;
    Rigidbody rb;
    public GameObject[] gif;
    [SerializeField] private float helathy = 10;
    [SerializeField] float ParticleCollision = 2;
    [SerializeField] float TriggerEnter = 5;
    public Image im_helth;
    // Start is called before the first frame update
    void Start()
    {


    }



    void OnParticleCollision(GameObject other)
    {

        if (other.tag == "Playergun")
        {
            heltht(ParticleCollision);
        }
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "missie_player")
        {
            heltht(TriggerEnter);
        }

        
    }
    void heltht(float damg)
    {
        helathy = helathy - damg;
        // Only the hit that takes health to zero destroys it; later hits in the same frame, before
        // the object is removed, do not.
        if (helathy <= 0 && helathy + damg > 0)
        {

            destroyobject();


        }
    }

    private void destroyobject()
    {
        int gifindex = Random.Range(0, gif.Length);
        Instantiate(gif[gifindex], transform.position, Quaternion.Euler(0, 0, 90));
        Instantiate(des, transform.position, Quaternion.identity);
        Destroy(gameObject);

    }

    // Update is called once per frame
    void Update()
    {
        // Bar assumes a full health of 10; a larger helathy set in the Inspector overfills it.
        im_helth.fillAmount = helathy / 10;
        
    }
}
