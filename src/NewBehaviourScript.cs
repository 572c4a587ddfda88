/*
 * Slides its object along its local X axis at sped, and spawns mm at its position every frame the
 * left button is held. Each frame the right button is held, sped drops by 0.1. Start is called
 * every frame to keep go at the screen centre, 10 units in front of the main camera.
 */
using UnityEngine;



public class NewBehaviourScript : MonoBehaviour
{
    public float sped;
    public GameObject mm;
    public GameObject go;
	
	// Update is called once per frame
	void Update () {
        transform.Translate(sped * Time.deltaTime,0,0);
        speed();
        Start();

    }

    public void speed()
    {
        if (Input.GetMouseButton(0))
        {
            Instantiate(mm, transform.position, Quaternion.identity);
        }
        if (Input.GetMouseButton(1))
        {
            sped = sped - 0.1f;
        }

    }

    float distanceFromCamera = 10;

        void Start()
        {
            Vector3 spawnerAt = Camera.main.ViewportToWorldPoint(new Vector3(0.5f,0.5f, distanceFromCamera));
            
        
            go.transform.position = spawnerAt;
        }
	

}
