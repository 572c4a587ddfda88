// Stand-in for the Unity engine (UnityEngine): colliders as spheres, rays, a simple perspective
// camera, and particle systems, sound and animation reduced to what the game's scripts read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        // Host: the sphere's radius.
        public float radius = 0.5f;
    }

    /// <summary>
    /// Empty here. In Unity a Rigidbody moves its object under gravity and forces, but adding one
    /// changes nothing in this stub.
    /// </summary>
    public class Rigidbody : Component { }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        /// <summary>
        /// Unity gives the transform of the hit collider's Rigidbody when it has one. Here it is
        /// always the collider's own transform.
        /// </summary>
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        // The nearest collider met within maxDistance, leaving out those the ray starts inside.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            foreach (Collider c in Engine.Active<Collider>())
            {
                Vector3 toCentre = c.transform.position - origin;
                float r2 = c.radius * c.radius, along = Vector3.Dot(toCentre, d), miss2 = toCentre.sqrMagnitude - along * along;
                if (toCentre.sqrMagnitude <= r2 || along < 0 || miss2 > r2) continue;
                float distance = along - (float)Math.Sqrt(r2 - miss2);
                if (distance > maxDistance || (hitInfo.collider != null && distance >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { collider = c, distance = distance };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main => Engine.Active<Camera>().Find(c => c.enabled && c.tag == "MainCamera");

        // The point at depth 1 in front of the camera for a viewport point (0..1 across and up).
        Vector3 Direction(Vector3 viewport)
        {
            float h = (float)Math.Tan(fieldOfView * Math.PI / 360), w = h * Screen.width / Screen.height;
            return transform.rotation * new Vector3((viewport.x * 2 - 1) * w, (viewport.y * 2 - 1) * h, 1);
        }

        public Ray ViewportPointToRay(Vector3 position) => new Ray(transform.position, Direction(position));
        public Ray ScreenPointToRay(Vector3 position) =>
            ViewportPointToRay(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        public Vector3 ViewportToWorldPoint(Vector3 position) => transform.position + Direction(position) * position.z;
    }

    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }

    public class ParticleSystem : Component
    {
        // Host: how far the bullets reach along the emitter's forward.
        public float range = 50f;
        public bool isPlaying { get; private set; }
        public void Play(bool withChildren = true) => isPlaying = true;
        public void Pause(bool withChildren = true) => isPlaying = false;
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component { }
}
