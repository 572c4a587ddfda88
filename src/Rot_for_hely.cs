using UnityEngine;

/// <summary>
/// All methods are empty, so attaching this has no runtime effect.
/// </summary>
public class Rot_for_hely : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

 

}
