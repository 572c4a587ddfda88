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
        fwd = transform.TransformDirection(Vector3.forward);
      
        myImageComponent.sprite = spri[0];

       
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    void FixedUpdate()
    {
        // Taken again each step, so the ray turns with the object.
        fwd = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, transform.forward * 100, Color.red);
        if (Physics.Raycast(transform.position, fwd, out hit, 100))
        {
            // A hit on anything but an enemy shows spri[0] again.
            if (hit.transform.tag == "enamy")
            {
                myImageComponent.sprite = spri[1];
                print("There is something in front of the object!" + hit.distance);
            }
            else
            {
                myImageComponent.sprite = spri[0];
            }
        }
        else
        {
            myImageComponent.sprite =spri[0];
        }

    }
}
