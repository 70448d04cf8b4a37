// Stand-in for the Unity engine (not the engine itself): physics, effects, sound, input, saves and
// scenes, with only the members that the scripts in src/ call. Sound is a device here: an
// AudioSource plays nothing and keeps the clips it was asked to play.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public bool isKinematic, useGravity = true;
        /// <summary>
        /// Moves the object at once, whereas Unity applies the move at the next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
        /// <summary>
        /// Mass counts as 1 and the velocity changes immediately, whereas Unity divides by the
        /// body's mass at the physics step.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
    }

    /// <summary>A box collider centred on its object.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class ParticleSystem : Component
    {
        public float duration = 1;
        public bool loop;
        float start;
        internal override void Wake() { start = Engine.time; }
        public bool isPlaying => loop || Engine.time - start < duration;
    }

    public class Sprite : Object { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public static class Mathf
    {
        public static float Min(float a, float b) => Math.Min(a, b);
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { C, X, Z }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.KeysDown.Contains(key);
        public static float GetAxis(string axisName) => Engine.Axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        /// <summary>
        /// Values are kept only in memory for the process, whereas Unity writes them to disk.
        /// </summary>
        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) ? v : defaultValue;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Application
    {
        public static void LoadLevel(string name) { Engine.pendingScene = name; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadSceneAsync(string sceneName) { Engine.pendingScene = sceneName; }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Text : Component
    {
        public string text;
    }
}
