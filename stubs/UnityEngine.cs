// A plain stand-in for the Unity engine: what src/ calls, and a frame loop for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Space, Escape, LeftArrow, RightArrow }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}

public static class Vector2
{
    public static Vector3 MoveTowards(Vector3 from, Vector3 to, float maxDistance) =>
        to - (to - from) * (1 - maxDistance / MathF.Max(maxDistance, (to - from).magnitude));
}

public record struct Quaternion(float degrees)
{
    public static Quaternion identity => new();
}

public static class Time
{
    /// <summary>
    /// Fixed 0.02 s per frame, unlike Unity, where it is the measured time of the last frame; here
    /// 50 frames make one second.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Input
{
    public static KeyCode[] held = [];
    public static bool GetKey(KeyCode key) => held.Contains(key);
    /// <summary>
    /// True on every frame the key is held, unlike Unity, where it is true only on the frame the
    /// key goes down.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => GetKey(key);
}

public static class Application
{
    public static bool hasQuit;
    public static void Quit() => hasQuit = true;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public Component[] components;

    public GameObject(params Component[] components)
    {
        this.components = components;
        foreach (var c in components) c.gameObject = this;
    }

    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string value) => tag == value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;

    public void Translate(Vector3 v)
    {
        var (sin, cos) = MathF.SinCos(rotation.degrees * MathF.PI / 180);
        position = new(position.x + v.x * cos - v.y * sin, position.y + v.x * sin + v.y * cos, position.z + v.z);
    }

    public void Rotate(Vector3 eulers) => rotation.degrees += eulers.z;
}

public class Component
{
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;

    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = original.tag };
        copy.transform = new() { position = position, rotation = rotation };
        Engine.objects.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it only after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
}

public class SpriteRenderer : Component
{
    public bool enabled = true;
}

public class Collider2D : Component
{
    public float radius = 0.5f;
}

public class MonoBehaviour : Component
{
    public void InvokeRepeating(string method, float time, float repeatRate) => Engine.repeats.Add(() =>
    {
        for (; time <= 0; time += repeatRate) Call(method);
        time -= Time.deltaTime;
    });
}

public static class Engine
{
    public static List<GameObject> objects = [];
    public static Dictionary<string, Action> scenes = [];
    internal static List<Action> repeats = [];
    internal static HashSet<(Component, Component)> touching = [];

    static List<Component> Active() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();

    public static void Frame()
    {
        foreach (var c in Active())
        {
            if (!c.started) c.Call("Start");
            c.started = true;
            c.Call("Update");
        }
        repeats.ForEach(r => r());
        var colliders = Active().OfType<Collider2D>().ToList();
        foreach (var (a, b) in colliders.SelectMany(a => colliders.Where(b => b != a).Select(b => (a, b))))
        {
            if ((a.transform.position - b.transform.position).magnitude > a.radius + b.radius) touching.Remove((a, b));
            else if (touching.Add((a, b))) foreach (var c in a.gameObject.components) c.Call("OnTriggerEnter2D", b);
        }
    }
}

public record Scene(string name);

public static class SceneManager
{
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string name)
    {
        Engine.objects.Clear();
        Engine.repeats.Clear();
        active = new(name);
        Engine.scenes[name]();
    }
}
