using UnityEngine;

public class Camm : MonoBehaviour
{
	public Transform target;
	float step;
	float rotatHorizontal;
	float rotatVertical;
	public float speed = 2f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		// Keeps the camera facing target every frame; position is left untouched.
		transform.LookAt(target);
	}
}
