/*
 * Flies a helicopter-style object. Each frame it drifts along its local negative Z axis at speed,
 * and keyboard and mouse input make it climb, descend, turn, speed up and launch rockets. The
 * rocket count and the visible rocket models are kept in step through countofrocet, setrockdes and
 * the m array, which Gaverocet refills.
 */
using UnityEngine;

public class Move_helycob : MonoBehaviour
{
    public float speed;
    public GameObject rocet;
    public GameObject placeolanch;
    
    /// <summary>
    /// Rockets fired since the last reload. actvrocket hides this many models, starting from the
    /// front of m, so m needs at least countofrocet entries.
    /// </summary>
    public int setrockdes=0;


    public GameObject[] m;
    Mm n;

    public int countofrocet = 8;
	// Use this for initialization
	void Start () {
        foreach (GameObject rocketmodel in m){
            rocketmodel.SetActive(true);

        }

    }
	
	// Update is called once per frame
	void Update () {
       
        transform.Translate(Vector3.forward * Time.deltaTime * -speed);
        control();

    }

    public void control() {
        if (Input.GetKey(KeyCode.R))
            {
                transform.Translate(Vector3.up * Time.deltaTime * 2);
            }
            if (Input.GetKey(KeyCode.Y))
            {
                transform.Translate(Vector3.up * -Time.deltaTime * 2);
            }

            if (Input.GetMouseButton(0))
            {
                transform.Rotate(0, Time.deltaTime * 100, 0);

            }

        if (Input.GetMouseButton(1))
        {
            transform.Rotate(0, -Time.deltaTime * 100, 0);

        }

        if (Input.GetKey(KeyCode.W))
            {
                // Adds 0.01 per frame while the key is held, with no upper limit.
                speed += 0.01f;
            }

            if (Input.GetKey(KeyCode.S))
            {
            }


        // Launches one rocket per release of S, as long as rockets remain.
        if (Input.GetKeyUp(KeyCode.S) && countofrocet > 0)
        {
            Instantiate(rocet, placeolanch.transform.position, placeolanch.transform.rotation);
            countofrocet -= 1;
            setrockdes += 1;

            actvrocket(setrockdes);
        }


    }
    public void actvrocket(int number) {
        for (int i = 0; i < number; i++) {
            m[i].SetActive(false);
        }
    }
    public void relodrok() 
    {
        foreach (GameObject rocketmodel in m) {
            rocketmodel.SetActive(true);

        }

    }
}
