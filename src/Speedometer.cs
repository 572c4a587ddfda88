/*
 * Turns this object's Z rotation like a gauge needle, from 90 degrees at the range minimum to -90
 * at the maximum. showSpeed reaches the object through the static reference that Start sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class Speedometer : MonoBehaviour
{

	private static float minAngle = 90;
	private static float maxAngle = -90;
	private static Speedometer thisspeedo;
    // Start is called before the first frame update
    void Start()
    {
		thisspeedo = this;
    }

	public static void showSpeed(float speed, float min, float max)
	{
		// For example, speed 50 in 0..100 gives 0.5 and an angle of 0. InverseLerp clamps its
		// result, so speeds outside the range stay at the end angles.
		float currentRotation = Mathf.Lerp(minAngle, maxAngle, Mathf.InverseLerp(min, max, speed));
		thisspeedo.transform.eulerAngles= new Vector3(0f, 0f, currentRotation);
	}
}
