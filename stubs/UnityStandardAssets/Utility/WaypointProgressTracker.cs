// Replacement for Standard Assets' WaypointProgressTracker: while enabled, it flies its own object
// through the waypoints in a loop, facing where it goes.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class WaypointProgressTracker : MonoBehaviour
    {
        // Host: the route and the speed along it.
        public Transform[] waypoints = new Transform[0];
        public float speed = 5f;
        int next;

        void Update()
        {
            if (waypoints.Length == 0) return;
            Vector3 target = waypoints[next].position;
            transform.LookAt(target);
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            if (transform.position == target) next = (next + 1) % waypoints.Length;
        }
    }
}
