using UnityEngine;
using UnityEngine.UI;
public class Raycast_atack : MonoBehaviour
{

    
    Vector3 fwd;
    Ray rayorigin;
    RaycastHit hit;
    SpriteRenderer sp;
    Image myImageComponent;
    public Sprite[] spri;
    public GameObject g;
    // Start is called before the first frame update
    void Start()
    {
        myImageComponent = g.GetComponent<Image>();
        // Direction taken once in Start; rotating later does not move the ray, unlike the debug
        // line drawn along the live forward.
        fwd = transform.TransformDirection(Vector3.forward);
      
        myImageComponent.sprite = spri[0];

       
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    void FixedUpdate()
    {
       
        Debug.DrawRay(transform.position, transform.forward * 100, Color.red);
        if (Physics.Raycast(transform.position, fwd, out hit, 100))
        {
            // If a non-enemy is hit, the sprite is left as it was, so the enemy icon can stay on.
            if (hit.transform.tag == "enamy")
            {
                myImageComponent.sprite = spri[1];
                print("There is something in front of the object!" + hit.distance);
            }
        }
        else
        {
            myImageComponent.sprite =spri[0];
        }

    }
}
