// A plain stand-in for the Unity engine, which is not in the project: the members used here only.
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class SerializeField : Attribute;

public enum KeyCode
{
    W,
    LeftShift
}

public class Object
{
    public bool destroyed;
    /// <summary>
    /// Destroy only marks the object at once and removes nothing; Unity defers destruction to the
    /// end of the frame.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;
}

public class GameObject : Object
{
    private readonly List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public readonly Transform transform;
    public GameObject() => transform = AddComponent<Transform>();
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            var method = component.GetType().GetMethod(methodName, Instance | Public | NonPublic);
            // A method that no component has is passed over silently here, while Unity's default
            // SendMessage reports an error when nothing receives it.
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component;

public class Collider : Component;

public class Collision
{
    public GameObject gameObject;
}

public class Transform : Component
{
    public Vector3 position, eulerAngles;

    public void Translate(float x, float y, float z)
    {
        float yaw = eulerAngles.y * MathF.PI / 180, cos = MathF.Cos(yaw), sin = MathF.Sin(yaw);
        position += new Vector3(x * cos + z * sin, y, z * cos - x * sin);
    }
}

public class Animator : Component
{
    private readonly Dictionary<string, float> floats = new();
    public float GetFloat(string name) => floats.GetValueOrDefault(name);
    public void SetFloat(string name, float value) => floats[name] = value;

    public void SetFloat(string name, float value, float dampTime, float deltaTime) =>
        floats[name] = GetFloat(name) + (value - GetFloat(name)) * Math.Min(1, deltaTime / dampTime);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 ClampMagnitude(Vector3 v, float max) => v.magnitude > max ? v * (max / v.magnitude) : v;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Time
{
    /// <summary>
    /// deltaTime here is a fixed 0.02 seconds times timeScale, where Unity measures the real time
    /// between frames.
    /// </summary>
    public static float timeScale = 1, frameLength = 0.02f;
    public static float deltaTime => frameLength * timeScale;
}

public static class Input
{
    public static HashSet<KeyCode> keys = new();
    public static readonly Dictionary<string, float> axes = new();
    public static bool GetKey(KeyCode key) => keys.Contains(key);
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class PlayerPrefs
{
    private static readonly Dictionary<string, double> values = new();
    public static float GetFloat(string key, float defaultValue = 0) => (float)values.GetValueOrDefault(key, defaultValue);
    public static int GetInt(string key, int defaultValue = 0) => (int)values.GetValueOrDefault(key, defaultValue);
    public static void SetFloat(string key, float value) => values[key] = value;
    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}
