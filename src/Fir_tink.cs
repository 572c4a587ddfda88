using UnityEngine;

public class Fir_tink : MonoBehaviour
{

   public  GameObject target;
   
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");

    }

    // Update is called once per frame
    void Update()
    {
        // Looked up every frame so a destroyed player gives null and the turret just stops
        // turning.
        target = GameObject.FindGameObjectWithTag("Player");
        if (target != null)
        {
            transform.LookAt(target.transform.position);
            
            
        }

    }
}
