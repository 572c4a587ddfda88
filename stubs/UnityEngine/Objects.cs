// Stand-in for the Unity engine (UnityEngine): the object model. Only what the game's scripts call,
// plus what the host (example/ and tests/) needs to build a scene; not Unity's own code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        public virtual string name { get; set; }

        internal virtual bool Dead => false;

        // As in Unity, a script that reaches into a destroyed object gets this.
        internal MissingReferenceException Missing() => new MissingReferenceException("The " + GetType().Name + " has been destroyed but you are still trying to access it.");

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.Dead, bNull = ReferenceEquals(b, null) || b.Dead;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        // An active copy of original, with copies of its components, put into the scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            // Unlike Unity, which clones the original's whole hierarchy, this copies only the
            // original's own components. Its child objects are not copied, and each copied
            // component's fields hold the same references as the original's, because CopyTo uses
            // MemberwiseClone.
            foreach (Component c in original.components)
                if (!(c is Transform)) copy.components.Add(c.CopyTo(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Component
        {
            GameObject copy = Instantiate(original.gameObject, original.transform.position, original.transform.rotation);
            return (T)copy.components[original.gameObject.components.IndexOf(original)];
        }

        // Removed at the end of the frame in which t seconds of game time have passed.
        public static void Destroy(GameObject obj, float t = 0f)
        {
            obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        internal float destroyAt = float.PositiveInfinity;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        readonly Transform self;
        public Transform transform => Dead ? throw Missing() : self;

        public GameObject(string name)
        {
            this.name = name;
            self = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal override bool Dead => destroyed || (self.parent != null && self.parent.gameObject.Dead);
        internal bool Due => destroyed || destroyAt <= Time.time || (self.parent != null && self.parent.gameObject.Due);
        public bool activeInHierarchy => activeSelf && !Dead && (self.parent == null || self.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = Dead ? throw Missing() : value;

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.Active().Find(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().Find(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().FindAll(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        internal override bool Dead => gameObject.Dead;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour c = (MonoBehaviour)base.CopyTo(owner);
            c.started = false;
            return c;
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        // Set by the host; the local position and rotation are kept, relative to the new parent.
        public Transform parent { get; set; }

        /// <summary>
        /// Because parent is a plain property, a reparented object keeps its local values and jumps
        /// in world space. Unity's parent setter instead keeps the world position and rotation.
        /// </summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 forward => rotation * Vector3.forward;

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            if (worldPosition != position) rotation = Quaternion.LookRotation(worldPosition - position);
        }

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Quaternion turn = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
            rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
        }

        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }
}
