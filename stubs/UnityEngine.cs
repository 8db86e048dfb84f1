// A plain stand-in for the Unity engine: only what the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => default;
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x:0.0}, {y:0.0})";
}

/// <summary>
/// This keeps only the z angle in degrees, unlike Unity's four-component quaternion. Euler drops x
/// and y.
/// </summary>
public struct Quaternion
{
    public float z;
    public static Quaternion Euler(Vector3 euler) => new() { z = euler.z };
    public Vector3 eulerAngles => new(0, 0, (z % 360 + 360) % 360);
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}

public static class Random
{
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Time
{
    public static float time;
    /// <summary>
    /// This is fixed at 0.02 seconds, whereas Unity's deltaTime varies from frame to frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public enum KeyCode { Mouse0 }

public enum ForceMode2D { Impulse }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static Vector3 mousePosition;
    public static KeyCode? pressed;
    public static float GetAxis(string axisName) => axes[axisName];
    public static bool GetKeyDown(KeyCode key) => pressed == key;
}

public record WaitForSeconds(float seconds);

public class GameObject
{
    public string tag;
    public Transform transform = new();
    public Component[] components;

    public GameObject(string tag, params Component[] components)
    {
        this.tag = tag;
        this.components = components;
        components.Append(transform).ToList().ForEach(c => c.gameObject = this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.tag, original.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return Engine.Add(copy);
    }

    /// <summary>
    /// This removes the object at once, whereas Unity destroys it after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(GameObject gameObject) => Engine.scene.Remove(gameObject);
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 right => new(MathF.Cos(rotation.z / Mathf.Rad2Deg), MathF.Sin(rotation.z / Mathf.Rad2Deg), 0);
    public void Rotate(float x, float y, float z) => rotation.z += z;
}

public class Camera : Component
{
    public static Camera main;
    public Camera() => main = this;

    public Vector3 WorldToScreenPoint(Vector3 position)
    {
        var offset = position - transform.position;
        return new(400 + offset.x * 100, 300 + offset.y * 100, offset.z);
    }
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    /// <summary>
    /// This ignores the mode and mass and adds the force straight to velocity. Unity's Impulse mode
    /// divides by mass.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += new Vector3(force.x, force.y, 0);
}

public class Collider2D : Component
{
    public bool isTrigger;
}

public record Collision2D(GameObject gameObject)
{
    public Transform transform => gameObject.transform;
}

public class TrailRenderer : Component
{
    public bool emitting;
}

// What Unity itself does: the scene, messages, coroutines and a little physics.
public static class Engine
{
    public static List<GameObject> scene = new();
    static List<(IEnumerator routine, float time)> waits = new();

    public static GameObject Add(GameObject gameObject)
    {
        scene.Add(gameObject);
        Send(gameObject, "Awake");
        Send(gameObject, "Start");
        return gameObject;
    }

    public static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            waits.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
        }
    }

    public static void Frame()
    {
        scene.ToList().ForEach(o => Send(o, "Update"));
        var due = waits.Where(w => w.time <= Time.time).ToList();
        waits.RemoveAll(due.Contains);
        due.ForEach(w => Run(w.routine));
        scene.SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList().ForEach(r => r.transform.position += r.velocity * Time.deltaTime);
        var colliders = scene.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
        foreach (var (a, b) in colliders.SelectMany(a => colliders.Select(b => (a, b))))
        {
            var offset = a.transform.position - b.transform.position;
            bool trigger = a.isTrigger || b.isTrigger;
            // Contact here means centres closer than 1 unit, and the enter message repeats on
            // every frame of overlap. Unity sends it once, when contact begins.
            if (a != b && offset.x * offset.x + offset.y * offset.y < 1)
            {
                Send(a.gameObject, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? b : new Collision2D(b.gameObject));
            }
        }
        Input.pressed = null;
        Time.time += Time.deltaTime;
    }

    static void Send(GameObject gameObject, string message, params object[] args)
    {
        foreach (var c in gameObject.components)
        {
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);
        }
    }
}
