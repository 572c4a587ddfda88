/*
 * Player missile that flies forward at speed units per second, or toward enamy when have_enamy is
 * true.
 */
using UnityEngine;

public class Missl_player : MonoBehaviour
{
    GameObject enamy;
    [SerializeField] float speed = 2;
    float Destry_time = 40;
    bool have_enamy;
    // Start is called before the first frame update

    void Start()
    {

        if (enamy != null)
        {
            // have_enamy is set once here, so enamy is never rechecked in flight.
            have_enamy = true;
        }
        else
        {
            have_enamy = false;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // After 40 seconds, explod is called each frame.
        Destry_time = Destry_time - Time.deltaTime;
       
        if (Destry_time < 0)
        {
            explod();
        }
        if (have_enamy)
        {
            transform.position = Vector3.MoveTowards(transform.position,enamy.transform.position, speed * Time.deltaTime);
            
        }
        else
        {
            transform.position += transform.forward * speed *Time.deltaTime;
        }
    }
    void explod()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == " ")
        {
            explod();
        }
        else if (other.tag == "Wall")
        {
            // Every branch but the first destroys the missile, so touching any trigger removes it.
            Destroy(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

       
        explod();
    }
    /// <summary>
    /// A particle hit also destroys the missile.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
        explod();
        Destroy(gameObject);


    }
}
