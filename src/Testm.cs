/*
 * Makes the main camera trail this object. Each LateUpdate it eases the camera toward a point
 * behind and above the object and aims it 30 units ahead.
 */
using UnityEngine;

public class Testm : MonoBehaviour {

    [SerializeField]
    private float pos_of_cam = 5f;
    [SerializeField]
    private float pos_of_cam_up = 5f;
    [SerializeField]
    private float blas = .9f;
    // Use this for initialization
    void Start()
    {

    }

  void LateUpdate() {
        //***********************
        Vector3 wantedpos = transform.position - transform.forward * pos_of_cam + Vector3.up * pos_of_cam_up;
        // With blas at 0.9, the camera covers 10% of the remaining gap each frame, so how far it
        // lags depends on the frame rate.
        Camera.main.transform.position = Camera.main.transform.position * blas + wantedpos * (1f - blas);
        Camera.main.transform.LookAt(transform.position + transform.forward * 30);

        //******************************
     }

}
