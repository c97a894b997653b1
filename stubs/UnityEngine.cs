// Plain stand-in for the Unity engine: only the members this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    private readonly List<Transform> children = new();
    private Transform parentTransform;

    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];

    public Transform parent
    {
        get => parentTransform;
        set
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            // Unlike Unity, where a null parent makes the transform a root, a null value throws
            // here.
            value.children.Add(this);
        }
    }
}

public class GameObject : Object
{
    private readonly List<Component> components = new();

    public Transform transform;
    public int layer;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { name = name, gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public struct Vector3(float x, float y)
{
    public static readonly Vector3 zero = new(0, 0);
    public float x = x, y = y;
}

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public static class Time
{
    /// <summary>
    /// A writable field set by callers here; in Unity deltaTime is a read-only property the engine
    /// updates each frame.
    /// </summary>
    public static float deltaTime;
}

public class HideInInspectorAttribute : System.Attribute
{
}
