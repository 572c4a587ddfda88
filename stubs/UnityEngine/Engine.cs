// Stand-in for the Unity engine (UnityEngine): the frame loop that Unity runs, time, input, scenes,
// saved settings and the log. Engine, PressState and the members marked "host" are for the host
// (example/ and tests/), which plays Unity's part; the rest is only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
        // Host: the script errors logged so far.
        public static readonly HashSet<string> errors = new HashSet<string>();
        internal static int activeScene;
        internal static int? pendingScene;

        // Host: makes up the scene of a build index; SceneCount is how many the build holds.
        public static Action<int> SceneLoader;
        public static int SceneCount;

        internal static List<GameObject> Active() => objects.FindAll(g => g.activeInHierarchy);
        internal static List<T> Active<T>() where T : Component => Active().SelectMany(g => g.components.OfType<T>()).ToList();

        // Sends a message to each script on the object that has a method of that name, as Unity does.
        internal static void Send(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) Call(b, message, argument);
        }

        static void Call(MonoBehaviour b, string message, object argument = null)
        {
            if (!messages.TryGetValue((b.GetType(), message), out MethodInfo method))
                messages[(b.GetType(), message)] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                // Like Unity's console: the error is logged (once here) and the other scripts go on.
                Report($"{b.GetType().Name}.{message}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }

        internal static void Report(string error)
        {
            if (errors.Add(error)) Console.Error.WriteLine(error);
        }

        // Clears the scene and makes up the one of buildIndex now.
        public static void Load(int buildIndex)
        {
            pendingScene = null;
            objects.ForEach(g => g.destroyAt = float.NegativeInfinity);
            RemoveDead();
            overlaps.Clear();
            activeScene = buildIndex;
            SceneLoader(buildIndex);
        }

        // Runs one frame of the given seconds.
        public static void Step(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour b in Active<MonoBehaviour>())
                if (b.enabled && !b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
                foreach (MonoBehaviour b in Active<MonoBehaviour>())
                    if (b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, message);
            Contacts();
            RemoveDead();
            if (pendingScene.HasValue) Load(pendingScene.Value);
            Time.time += Time.deltaTime;
        }

        // Triggers between overlapping spheres, and the bullets of each playing particle system.
        static void Contacts()
        {
            List<Collider> colliders = Active<Collider>();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    now.Add((a, b));
                    if (overlaps.Contains((a, b))) continue;
                    Send(a.gameObject, "OnTriggerEnter", b);
                    Send(b.gameObject, "OnTriggerEnter", a);
                }
            overlaps = now;
            foreach (ParticleSystem p in Active<ParticleSystem>())
                if (p.isPlaying && Physics.Raycast(p.transform.position, p.transform.forward, out RaycastHit hit, p.range))
                {
                    Send(hit.collider.gameObject, "OnParticleCollision", p.gameObject);
                    Send(p.gameObject, "OnParticleCollision", hit.collider.gameObject);
                }
        }

        static void RemoveDead()
        {
            List<GameObject> dead;
            while ((dead = objects.FindAll(g => g.Due)).Count > 0)
            {
                foreach (MonoBehaviour b in dead.SelectMany(g => g.components.OfType<MonoBehaviour>())) Call(b, "OnDestroy");
                foreach (GameObject g in dead)
                {
                    g.destroyed = true;
                    objects.Remove(g);
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }

    // Host: what is held, and the frame in which each went down or up; down and up hold for the one
    // frame after the change.
    public class PressState<T>
    {
        readonly HashSet<T> held = new HashSet<T>();
        readonly Dictionary<T, int> down = new Dictionary<T, int>(), up = new Dictionary<T, int>();

        public void Press(T key)
        {
            held.Add(key);
            down[key] = Time.frameCount + 1;
        }

        public void Release(T key)
        {
            held.Remove(key);
            up[key] = Time.frameCount + 1;
        }

        public bool Held(T key) => held.Contains(key);
        public bool Down(T key) => down.TryGetValue(key, out int frame) && frame == Time.frameCount;
        public bool Up(T key) => up.TryGetValue(key, out int frame) && frame == Time.frameCount;
    }

    public enum KeyCode { Space, Escape, R, S, T, W, Y }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static readonly PressState<KeyCode> keys = new PressState<KeyCode>();
        public static readonly PressState<int> mouseButtons = new PressState<int>();
        static Touch[] touches = new Touch[0];
        static int touchFrame;

        // Host: the touches that the next frame sees.
        public static void SetTouches(params Touch[] next)
        {
            touches = next;
            touchFrame = Time.frameCount + 1;
        }

        public static bool GetKey(KeyCode key) => keys.Held(key);
        public static bool GetKeyDown(KeyCode key) => keys.Down(key);
        public static bool GetKeyUp(KeyCode key) => keys.Up(key);
        public static bool GetMouseButton(int button) => mouseButtons.Held(button);
        public static int touchCount => touchFrame == Time.frameCount ? touches.Length : 0;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Debug
    {
        // The log goes to standard error, as Unity's goes to its console.
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0f) { }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        // Host: set once the game asks to quit.
        public static bool quitRequested;
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void Quit() => quitRequested = true;
        // No browser here: the address is printed.
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };

        // Loads at the end of the frame; an index the build does not hold is logged and ignored.
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < Engine.SceneCount) Engine.pendingScene = sceneBuildIndex;
            else Engine.Report("Scene " + sceneBuildIndex + " is not in the build");
        }
    }
}
