using UnityEngine;
using UnityEngine.UI;

public class Recast : MonoBehaviour
{
    private Vector3 fwd;

    private Ray rayorigin;
    private RaycastHit hit;
    //***************image***********
    private SpriteRenderer sp;
    public Sprite[] spri;

    public GameObject g;//************

    Image myImageComponent;
    // Use this for initialization
    void Start()
    {
       
        myImageComponent = g.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The ray comes from the main camera's screen centre, not from this object.
    /// </summary>
    void FixedUpdate()
    {
        fwd = transform.TransformDirection(Vector3.forward);

        rayorigin = Camera.main.ScreenPointToRay(new Vector3(Screen.width/2f, Screen.height/2f, 0f));


        if (Physics.Raycast(rayorigin, out hit, Mathf.Infinity))  
            
        {
            // An enemy hit shows spri[0]; a hit on anything else, or no hit, shows spri[1], so
            // spri needs two entries.
            if(hit.transform.tag=="enamy")
           
            { myImageComponent.sprite = spri[0];
                print("There is something in front of the object!" + hit.transform.name) ;  }
            else
            { myImageComponent.sprite = spri[1]; }
        }
        else
        {
            myImageComponent.sprite = spri[1];
        }
        }
}
