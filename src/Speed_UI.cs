/*
 * Sets this object's Z angle so that it works as a gauge needle for a speed within a range.
 */
using UnityEngine;

public class Speed_UI : MonoBehaviour {
	private static float minAngle=581;
	private static float maxAngle=313;
	private static Speed_UI thisspeed;
	// Use this for initialization
	void Start () {
		thisspeed = this;
	}

	public static void ShowSpeed(float speed,float min,float max){
		// InverseLerp clamps, so the angle stays between 313 and 581. A speed midway through the
		// range gives 447.
		float currentRotation= Mathf.Lerp(minAngle,maxAngle,Mathf.InverseLerp(min,max,speed));
		thisspeed.transform.eulerAngles = new Vector3(0,0,currentRotation);
	}


}
