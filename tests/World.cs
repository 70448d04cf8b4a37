using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the engine stand-in's world for the tests; the scenes come from the start.</summary>
static class World
{
    /// <summary>An empty world: no objects, saves, scenes or TotalData instance.</summary>
    public static void New()
    {
        Engine.Reset();
        typeof(TestStatic).GetProperty("Instance").SetValue(null, null);
    }

    public static TestStatic Data => GameObject.Find("TotalData").GetComponent<TestStatic>();

    /// <summary>Saves the first n items of the save data, world by world.</summary>
    public static void SaveItems(int n)
    {
        for (int k = 0; k < n; k++) Data.save(k / 15, k / 3 % 5, k % 3, 1);
    }

    /// <summary>Sets a field as a scene would, private [SerializeField] ones too.</summary>
    public static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

    /// <summary>Gives every GameObject field of the target a new object, active or not.</summary>
    public static void SetObjects(object target, bool active = true)
    {
        foreach (var f in target.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(target, active ? new GameObject(f.Name) : SceneBase.Hidden(f.Name));
    }

    public static void Run(float seconds, float frame = 0.1f)
    {
        for (int i = 0; i < (int)System.Math.Round(seconds / frame); i++) Engine.Frame(frame);
    }

    public static string[] Played(AudioSource source) => source.played.Select(c => c.name).ToArray();
}
