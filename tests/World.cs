using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Makes objects as a scene holds them and runs the engine stand-in's frames.</summary>
static class World
{
    /// <summary>An empty world: no objects, saves, scenes or TotalData instance.</summary>
    public static void New()
    {
        Engine.Reset();
        typeof(TestStatic).GetProperty("Instance").SetValue(null, null);
    }

    public static T Make<T>(string name = "object", string tag = "Untagged", Vector3 position = default) where T : Component, new()
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = position;
        return o.AddComponent<T>();
    }

    public static GameObject Object(string name = "object", bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    /// <summary>A body with a box collider, as a scene's physics object.</summary>
    public static GameObject Body(string tag, Vector3 position, bool trigger = false, bool body = true)
    {
        var o = new GameObject(tag) { tag = tag };
        o.transform.position = position;
        o.AddComponent<Collider>().isTrigger = trigger;
        if (body) o.AddComponent<Rigidbody>().useGravity = false;
        return o;
    }

    public static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

    public static void Run(float seconds, float frame = 0.1f)
    {
        for (float t = 0; t < seconds - 1e-4f; t += frame) Engine.Frame(frame);
    }

    public static TestStatic TotalData()
    {
        var data = Make<TestStatic>("TotalData");
        data.itemn = new int[3];
        return data;
    }

    /// <summary>The PlaySE object; each clip is named after the method that plays it.</summary>
    public static AudioSource PlaySE()
    {
        var se = Make<Play_SE>("PlaySE");
        foreach (var f in typeof(Play_SE).GetFields())
            f.SetValue(se, new AudioClip { name = f.Name });
        return se.gameObject.AddComponent<AudioSource>();
    }

    public static string[] Played(AudioSource source) => source.played.ConvertAll(c => c.name).ToArray();

    public static Image Image(bool active = true) => Object("image", active).AddComponent<Image>();
}
