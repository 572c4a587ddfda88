using UnityEngine;

public class Des : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Any trigger contact destroys this object, whatever entered it.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Destroy(gameObject);
        Debug.Log("hhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhh");
    }
}
