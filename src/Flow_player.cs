using UnityEngine;

public class Flow_player : MonoBehaviour
{
    public GameObject target;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
        // The offset is 5 units along world z, not behind the target's own facing.
        transform.position = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z-5);
        transform.LookAt(target.transform.position);
    }
}
