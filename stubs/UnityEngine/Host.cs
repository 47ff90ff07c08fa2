// Stand-in for the Unity engine: the host's own part, which the start drives. It holds the scene and the
// levels, runs frames and sends the scripts their messages, and takes taps, keys and physics contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal const float Step = 0.02f;
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        static readonly Dictionary<GameObject, float> dying = new Dictionary<GameObject, float>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string levelToLoad;
        internal static int frame;

        public static string level { get; private set; }
        public static bool quit { get; internal set; }
        public static IEnumerable<string> drawn { get { return GUI.drawn; } }

        public static void RegisterLevel(string name, Action build)
        {
            levels[name] = build;
        }

        // The game starts: a new scene, holding the first level.
        public static void Start(string name)
        {
            roots.Clear();
            dying.Clear();
            Physics.ignored.Clear();
            levelToLoad = null;
            quit = false;
            Time.timeScale = 1;
            AudioListener.pause = false;
            Load(name);
        }

        /// <summary>
        /// Dropped objects simply leave the list; Unity would also send them OnDestroy.
        /// </summary>
        static void Load(string name)
        {
            roots.RemoveAll(o => !o.kept);
            level = name;
            levels[name]();
        }

        // Puts an object and its children into the scene; the scripts of the active ones wake.
        public static void Spawn(GameObject obj)
        {
            roots.Add(obj);
            Wake(Live());
        }

        // The active objects in the scene, with their active children.
        internal static List<GameObject> Objects()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in roots)
                Collect(root, found);
            return found;
        }

        static void Collect(GameObject obj, List<GameObject> found)
        {
            if (!obj.active)
                return;
            found.Add(obj);
            foreach (Transform child in obj.transform)
                Collect(child.gameObject, found);
        }

        static List<Component> Live()
        {
            return Objects().SelectMany(o => o.components).ToList();
        }

        static void Wake(List<Component> live)
        {
            foreach (Component component in live.Where(c => !c.awoken))
            {
                component.awoken = true;
                Send(component, "Awake");
            }
        }

        /// <summary>
        /// Messages go to every component, with no enabled flag checked; Unity skips disabled
        /// behaviours for Update and similar messages.
        /// </summary>
        static void Send(Component component, string message, params object[] args)
        {
            (Type, string) key = (component.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Start comes once before a script's first message of the frame.
        static void Run(string message)
        {
            List<Component> live = Live();
            Wake(live);
            foreach (Component component in live.Where(c => !c.started))
            {
                component.started = true;
                Send(component, "Start");
            }
            foreach (Component component in live)
                Send(component, message);
        }

        /// <summary>
        /// Runs exactly one FixedUpdate pass per frame at the fixed 0.02 step. Unity runs fixed
        /// steps by elapsed time, which can mean zero or several in one frame.
        /// </summary>
        public static void Frame()
        {
            frame++;
            if (Time.timeScale > 0)
            {
                Time.deltaTime = Step;
                Run("FixedUpdate");
                foreach (Rigidbody body in Live().OfType<Rigidbody>())
                    body.transform.position = body.transform.position + body.velocity * Step;
            }
            Time.deltaTime = Step * Time.timeScale;
            Run("Update");
            GUI.drawn.Clear();
            Run("OnGUI");
            GUI.tap = null;
            Input.pressed = null;
            foreach (GameObject obj in dying.Keys.ToList())
            {
                if ((dying[obj] -= Time.deltaTime) > 0)
                    continue;
                dying.Remove(obj);
                if (obj.transform.parent == null)
                    roots.Remove(obj);
                else
                    obj.transform.parent = null;
            }
            if (levelToLoad != null)
            {
                string name = levelToLoad;
                levelToLoad = null;
                Load(name);
            }
        }

        // Destroyed at the end of the frame once t seconds of scaled time have passed.
        internal static void Destroy(GameObject obj, float t)
        {
            dying[obj] = dying.TryGetValue(obj, out float left) ? Math.Min(left, t) : t;
        }

        public static void Tap(float x, float y)
        {
            GUI.tap = new Vector2(x, y);
        }

        public static void Press(KeyCode key)
        {
            Input.pressed = key;
        }

        // A contact the physics engine reports; false when the stand-in's contact rule drops it.
        public static bool Contact(GameObject a, GameObject b)
        {
            Collider colliderA = a.collider, colliderB = b.collider;
            // Nothing here looks for a Rigidbody. Unity sends these collision and trigger messages
            // only when at least one of the two objects has one.
            if (colliderA == null || colliderB == null || !a.activeInHierarchy || !b.activeInHierarchy
                || !colliderA.enabled || !colliderB.enabled
                || Physics.ignored.Contains((colliderA, colliderB)) || Physics.ignored.Contains((colliderB, colliderA)))
                return false;
            if (colliderA.isTrigger || colliderB.isTrigger)
            {
                Tell(a, "OnTriggerEnter", colliderB);
                Tell(b, "OnTriggerEnter", colliderA);
            }
            else
            {
                Tell(a, "OnCollisionEnter", new Collision { collider = colliderB });
                Tell(b, "OnCollisionEnter", new Collision { collider = colliderA });
            }
            return true;
        }

        static void Tell(GameObject obj, string message, object arg)
        {
            foreach (Component component in obj.components)
                Send(component, message, arg);
        }
    }
}
