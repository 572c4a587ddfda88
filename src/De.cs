using UnityEngine;

public class De : MonoBehaviour
{
	public Transform target;

	
	// Use this for initialization
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		//draw the lines
		Debug.DrawRay(target.position, transform.position - target.position, Color.red, 1f);
		// Debug-only ray, 100 units along forward, visible in the Scene view.
		Debug.DrawRay(transform.position, transform.forward * 100, Color.red);
	}
}
