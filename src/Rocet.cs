using UnityEngine;

public class Rocet : MonoBehaviour
{
    public float speed=1f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Same sign as Move_helycob, so the rocket travels along the launch point's local -z.
        transform.Translate(Vector3.forward * Time.deltaTime * -speed);
    }



    void OnTriggerEnter(Collider other)
    {
       
        }
    



}
