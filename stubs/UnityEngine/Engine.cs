// Stand-in for the Unity engine (not the engine itself): the host's loop that Unity plays around
// the scripts. One world of GameObjects; each Frame call runs Awake and Start for new behaviours,
// moves the bodies, sends the contact messages, runs Update and the due Invoke calls, then
// destroys and loads scenes at the end of the frame. No renderer and no collision response.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> world = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string pendingScene;

        /// <summary>Scaled time since the start: what Invoke and particle effects count.</summary>
        public static float time;
        public static string LoadedScene { get; private set; }
        /// <summary>Keys that go down in the next frame, and where the joystick's axes stand.</summary>
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

        internal static IEnumerable<GameObject> Live() => world.Where(o => o.live);

        /// <summary>Empties the world, the saves, the time and the scenes.</summary>
        public static void Reset()
        {
            world.Clear(); invokes.Clear(); contacts.Clear(); builders.Clear();
            PlayerPrefs.values.Clear(); KeysDown.Clear(); Axes.Clear();
            Time.timeScale = 1; time = 0; pendingScene = null; LoadedScene = null;
        }

        /// <summary>The builder makes a scene's objects and sets their fields when that scene loads.</summary>
        public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

        /// <summary>A GameObject kept out of the world and its frames; only its copies run.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            world.Remove(prefab);
            return prefab;
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;

            var fresh = Live().SelectMany(o => o.components).Where(c => !c.awoken).ToList();
            foreach (var c in fresh) { c.awoken = true; c.Wake(); Send(c, "Awake"); }
            foreach (var c in fresh) Send(c, "Start");

            foreach (var body in Live().Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic).ToList())
            {
                if (body.useGravity) body.velocity += gravity * Time.deltaTime;
                body.transform.position += body.velocity * Time.deltaTime;
            }
            Contacts();

            foreach (var c in Live().SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.awoken).ToList())
                if (c.enabled) Send(c, "Update");

            for (var next = Due(); next.target != null; next = Due())
            {
                invokes.Remove(next);
                if (!next.target.gameObject.destroyed) Send(next.target, next.method, skipInactive: false);
            }
            EndFrame();
        }

        static (MonoBehaviour target, string method, float due) Due() =>
            invokes.Where(i => i.due <= time).OrderBy(i => i.due).FirstOrDefault();

        static void Contacts()
        {
            var colliders = Live().SelectMany(o => o.components).OfType<Collider>().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Overlap(colliders[i], colliders[j])) now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now)
            {
                string kind = a.isTrigger || b.isTrigger ? "OnTrigger" : "OnCollision";
                string message = kind + (contacts.Contains((a, b)) ? "Stay" : "Enter");
                Message(a.gameObject, message, kind == "OnTrigger" ? (object)b : new Collision { gameObject = b.gameObject });
                Message(b.gameObject, message, kind == "OnTrigger" ? (object)a : new Collision { gameObject = a.gameObject });
            }
            contacts = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)) return false;
            Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) / 2;
            return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
        }

        static void Message(GameObject target, string message, object argument)
        {
            foreach (var c in target.components.OfType<MonoBehaviour>().ToList()) Send(c, message, argument);
        }

        static void EndFrame()
        {
            world.RemoveAll(o => o.destroyed);
            KeysDown.Clear();
            if (pendingScene != null)
            {
                world.RemoveAll(o => !o.keep);
                LoadedScene = pendingScene;
                pendingScene = null;
                if (builders.TryGetValue(LoadedScene, out var build)) build();
            }
            invokes.RemoveAll(i => !world.Contains(i.target.gameObject));
        }

        static void Send(Component c, string method, object argument = null, bool skipInactive = true)
        {
            if (!(c is MonoBehaviour) || (skipInactive && !c.gameObject.live)) return;
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
