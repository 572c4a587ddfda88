using UnityEngine;

public class For_anmation : MonoBehaviour
{
	private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim =GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // T on release sets the Animator bool r true; Y on release clears it.
        if (Input.GetKeyUp(KeyCode.T))
        {
	        anim.SetBool("r",true);
        }
        if (Input.GetKeyUp(KeyCode.Y))
        {
	        anim.SetBool("r",false);
        }
    }
}
