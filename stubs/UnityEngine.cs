// A stand-in for the Unity engine: what the scripts call, and a frame and a touch for the start.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = Copy(original);
        copy.transform = new Transform { position = position, rotation = rotation };
        SceneManager.roots.Add(copy);
        return copy;
    }

    static GameObject Copy(GameObject original) => new GameObject { tag = original.tag, layer = original.layer, children = original.children.Select(Copy).ToList() }
        .With(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray());

    /// <summary>
    /// Removes only a root object, and removes it at once, unlike Unity, which also destroys
    /// children and waits until after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => SceneManager.roots.Remove(obj);
}

public class GameObject : Object
{
    public string tag;
    public int layer;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = [];
    public List<GameObject> children = [];

    /// <summary>
    /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => Engine.Active(SceneManager.roots).FirstOrDefault(g => g.tag == tag);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;

    public GameObject With(params Component[] added)
    {
        components.AddRange(added);
        components.ForEach(c => c.gameObject = this);
        return this;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    public bool started;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Collider : Component { }

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class AudioSource : Component
{
    /// <summary>
    /// Does nothing in this stub, unlike Unity, which plays the clip.
    /// </summary>
    public void Play() { }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up = new(0, 1, 0), forward = new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion { }

public enum KeyCode { None, Space, Escape }

public static class Input
{
    public static KeyCode down;
    public static bool GetKeyDown(KeyCode key) => key == down;
}

public static class Time
{
    public static float deltaTime, timeScale = 1;
}

public static class Random
{
    /// <summary>
    /// Never returns max here, unlike Unity's float overload, which can.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Application
{
    public static bool quitting;
    /// <summary>
    /// Only sets a flag here, whereas Unity shuts the player down.
    /// </summary>
    public static void Quit() => quitting = true;
}

public static class Engine
{
    public static IEnumerable<GameObject> Active(List<GameObject> objects) => objects.Where(g => g.activeSelf).SelectMany(g => Active(g.children).Prepend(g));
    public static IEnumerable<MonoBehaviour> Scripts() => Active(SceneManager.roots).SelectMany(g => g.components).OfType<MonoBehaviour>();

    public static void Frame(KeyCode key)
    {
        Input.down = key;
        Time.deltaTime = Time.timeScale / 60;
        foreach (var script in Scripts().ToList())
        {
            if (!script.started)
            {
                script.started = true;
                Send(script, "Start");
            }
            Send(script, "Update");
        }
    }

    public static void Touch(Collider a, Collider b)
    {
        a.gameObject.components.ForEach(c => Send(c, "OnTriggerEnter", b));
        b.gameObject.components.ForEach(c => Send(c, "OnTriggerEnter", a));
    }

    static void Send(Component component, string method, params object[] args) => component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);
}
