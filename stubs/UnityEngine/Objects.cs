// Stand-in for the Unity engine (not the engine itself): objects, components and transforms,
// with only the members that the scripts in src/ call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject can be passed here; a component causes an invalid cast, whereas Unity
        /// destroys just that component.
        /// </summary>
        public static void Destroy(Object obj) { ((GameObject)obj).destroyed = true; }

        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).keep = true; }

        /// <summary>
        /// Components are copied with a shallow copy and their Awake runs at the next Frame,
        /// whereas Unity runs Awake during Instantiate. Children are not copied.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                k.awoken = false;
                copy.components.Add(k);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, destroyed, keep;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.world.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        /// <summary>In play: it and every parent above it are active and not destroyed.</summary>
        internal bool live => active && !destroyed && (transform.parent == null || transform.parent.gameObject.live);
        public void SetActive(bool value) { active = value; }
        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(o => o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal bool awoken;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        internal virtual void Wake() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Engine.time + time)); }
        public bool IsInvoking() => Engine.invokes.Exists(i => i.target == this);
    }

    public class Transform : Component
    {
        /// <summary>Set by the scene builder; positions stay in world space.</summary>
        public Transform parent;
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        /// <summary>
        /// Equal to eulerAngles even under a parent, whereas Unity measures it relative to the
        /// parent.
        /// </summary>
        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
    }
}
