// Plain stand-in for the Unity engine: only what the scripts call, and the engine's frame loop.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum KeyCode
{
    W
}

public enum ForceMode
{
    Impulse
}

public static class Time
{
    public static float deltaTime = 0.02f;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
}

public class Object
{
    /// <summary>
    /// Unity applies the rotation and remaps references inside the clone; this stub ignores the
    /// rotation, and its shallow copies keep component fields pointing at the original's
    /// components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject();
        copy.components.AddRange(original.components.Select(c => c.CopyTo(copy)));
        copy.transform.position = position;
        Engine.scene.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, where Unity waits until the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.scene.Remove(obj);
}

public class GameObject : Object
{
    public List<Component> components = new();
    public Transform transform = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components.ToList())
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(c, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal Component CopyTo(GameObject owner)
    {
        var c = (Component)MemberwiseClone();
        c.gameObject = owner;
        return c;
    }
}

public class MonoBehaviour : Component
{
}

public class Collider : Component
{
}

public class Collision
{
    public Collider collider;
}

public class Transform
{
    public Vector3 position, eulerAngles;

    // Along the object's own axes, turned by its y angle.
    public void Translate(float x, float y, float z)
    {
        var a = eulerAngles.y * MathF.PI / 180;
        position += new Vector3(x * MathF.Cos(a) + z * MathF.Sin(a), y, z * MathF.Cos(a) - x * MathF.Sin(a));
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    /// <summary>
    /// Adds the force straight to velocity and ignores mode and mass, where Unity divides an
    /// impulse by the body's mass.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class Animator : Component
{
    public Dictionary<string, object> values = new();

    public void SetFloat(string name, float value) => values[name] = value;

    public void SetBool(string name, bool value) => values[name] = value;
}

// The engine's own part, not Unity API: the scene and its frame.
public static class Engine
{
    public static List<GameObject> scene = new();
    static HashSet<GameObject> started = new();

    public static void Frame()
    {
        Start();
        foreach (var o in scene.Where(started.Contains).ToList())
        {
            o.SendMessage("Update");
        }
    }

    // Start comes before any other message an object gets.
    public static void Start()
    {
        foreach (var o in scene.ToList())
        {
            if (started.Add(o))
            {
                o.SendMessage("Start");
            }
        }
    }
}
