// Stand-in for the Unity engine: only what src/ calls, and Engine, the loop playing the engine's part.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Imitates the Unity types that src/ uses: Engine.Scene is the list of live objects, Engine.Step
/// runs one tick, and Instantiate and Destroy edit that list.
/// </summary>
public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = System.Math.Clamp(t, 0, 1);
        return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

public class Transform { public Vector3 position; }

public class Object
{
    // The copy joins the scene; its components start anew.
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.transform.position = original.transform.position;
        foreach (var c in original.components) copy.Add((MonoBehaviour)c.MemberwiseClone());
        Engine.Scene.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removal here is immediate, unlike Unity, where Destroy takes effect after the current update
    /// loop; Step then skips the object's remaining components.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.Scene.Remove(obj);
}

// Runs once in Engine.Scene; a prefab stays out of it.
public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    internal List<MonoBehaviour> components = new();

    public GameObject(string name) => this.name = name;

    public T AddComponent<T>() where T : MonoBehaviour, new() => (T)Add(new T());

    internal MonoBehaviour Add(MonoBehaviour c)
    {
        c.gameObject = this;
        c.started = false;
        c.timers = new();
        components.Add(c);
        return c;
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject { get; internal set; }
    internal bool started;
    internal List<System.Action> timers = new();

    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        float next = Time.time + time;
        timers.Add(() => { if (next <= Time.time) { next += repeatRate; Call(methodName); } });
    }

    internal void Call(string method) => GetType()
        .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Time
{
    public static float deltaTime => 0.02f;
    public static float time { get; internal set; }
}

public static class Random
{
    static readonly System.Random random = new();

    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (max - min) * random.Next(16777217) / 16777216f;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Engine
{
    public static readonly List<GameObject> Scene = new();

    // One fixed step: Start once, then the due InvokeRepeating calls, then FixedUpdate.
    public static void Step()
    {
        foreach (var o in Scene.ToList())
            foreach (var c in o.components.ToList())
            {
                if (!Scene.Contains(o)) break;
                if (!c.started) { c.started = true; c.Call("Start"); }
                foreach (var timer in c.timers.ToList()) timer();
                c.Call("FixedUpdate");
            }
        Time.time += Time.deltaTime;
    }
}
