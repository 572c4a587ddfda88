/*
 * Aims rockets from the centre of the camera view and keeps the rocket count. Each frame a ray
 * from the screen centre, whose reach depends on the saved level, sets the static target when it
 * hits an object tagged "enamy" and clears it otherwise. The crosshair image changes to match.
 * Pressing "Rock" spawns a rocket while any are left. Because target and number_of_rocket are
 * static, spawned rockets and pickups share them without holding a reference.
 */
using UnityEngine;

using UnityEngine.UI;

public class Cam_recast_enamy : MonoBehaviour
{
    RaycastHit hit;
    public Sprite[] spri;
    Image myImageComponent;
    Camera cam;
    public GameObject p;
    [SerializeField]
    public static GameObject target;
    public static int number_of_rocket = 8;
    public GameObject g;
    public bool firrockt;
    public Text rocket;
    int thislevel;
    float levelrecast;

    // Start is called before the first frame update
    void Start()
    {
        thislevel = PlayerPrefs.GetInt("level",1);
        // Level 1 gives a ray of 100 units, levels 2–3 give 150, and 4 or more give 200. A stored
        // value below 1 matches no branch, so the reach stays 0.
        if (thislevel == 1)
        {
            levelrecast = 100;
        }
        else if (thislevel == 2 || thislevel == 3)
        {
            levelrecast = 150;
        }
        else if (thislevel >= 4)
        {
            levelrecast = 200;
        }
        rocket.text = number_of_rocket + " ";
        myImageComponent = g.GetComponent<Image>();
        cam = Camera.main;
        myImageComponent.sprite = spri[0];
        Debug.Log(" "+levelrecast);
    }

    // Update is called once per frame
    void Update()
    {
        rocket.text = number_of_rocket + " ";
        firrockt = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("Rock");
        if (firrockt && number_of_rocket > 0)
        {
            number_of_rocket--;
            Instantiate(p, transform.position, transform.rotation);
            rocket.text = number_of_rocket + " ";
        }
        // Viewport (0.5, 0.5) is the middle of the screen, so the crosshair and the ray line up.
        Ray ray = cam.ViewportPointToRay(new Vector3(.5f, .5f, 0));
        if (Physics.Raycast(ray, out hit, levelrecast))
        {
            target = hit.collider.gameObject;
            Debug.DrawRay(transform.position, transform.forward * levelrecast);
            if (hit.transform.tag == "enamy")
            {
                myImageComponent.sprite = spri[1];
            }
            else
            {
                // A hit on anything that is not an enemy also clears the target, so a rocket fired
                // then flies straight.
                target = null;
                myImageComponent.sprite = spri[0];
            }
        }
        else
        {
            target = null;
            myImageComponent.sprite = spri[0];
        }
    }
    public static void getrocket(int get)
    {
        number_of_rocket += get;
        // The count is capped at 8. With 3 left, a pickup of 8 gives 11, which drops to 8.
        if (number_of_rocket > 8)
        {
            number_of_rocket = 8;
            
        }
    }
}
