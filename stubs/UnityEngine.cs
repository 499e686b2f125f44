// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public static class KeyCode
{
    public const string Space = "space";
}

public static class Input
{
    public static Dictionary<string, float> axes;
    public static string[] keys;
    public static float GetAxis(string name) => axes[name];
    /// <summary>
    /// This is true on every frame whose key list holds the name, while Unity reports only the
    /// frame the key went down.
    /// </summary>
    public static bool GetKeyDown(string name) => keys.Contains(name);
}

public static class Screen
{
    /// <summary>
    /// The height is fixed at 1080, while Unity reports the real screen.
    /// </summary>
    public static int height = 1080;
}

public static class Mathf
{
    public static float Abs(float value) => Math.Abs(value);
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + new Vector3((b.x - a.x) * t, (b.y - a.y) * t, (b.z - a.z) * t);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public Vector3 eulerAngles;
    public static Quaternion Euler(Vector3 angles) => Euler(angles.x, angles.y, angles.z);
    public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(Wrap(x), Wrap(y), Wrap(z)) };
    static float Wrap(float angle) => (angle % 360 + 360) % 360;
}

public class GameObject
{
    public static List<GameObject> all = new();
    public string tag;
    public Transform transform;
    List<Component> components = new();

    public GameObject()
    {
        all.Add(this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string name, object value = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// This is false only for null, while Unity's check is also false for destroyed objects.
    /// </summary>
    public static implicit operator bool(Component component) => component != null;
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position, localScale = new(1, 1, 1);
    public Quaternion rotation;
    public Vector3 localPosition => position;
    public Quaternion localRotation { set => rotation = value; }
}

public class Camera : Component
{
    public float orthographicSize;
}

public class Animator : Component
{
    Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
    public float GetFloat(string name) => floats.GetValueOrDefault(name);
}

public enum ForceMode2D
{
    Impulse
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
    /// <summary>
    /// No gravity is applied, unlike Unity's default Rigidbody2D.
    /// </summary>
    void FixedUpdate() => transform.position += new Vector3(velocity.x * 0.02f, velocity.y * 0.02f, 0);
}

public class Collider2D : Component
{
    HashSet<Collider2D> touching = new();

    void FixedUpdate()
    {
        var a = transform.position;
        foreach (var other in GameObject.all.Select(g => g.GetComponent<Collider2D>()).Where(c => c && c != this))
        {
            var b = other.transform.position;
            // Every collider is treated as a 1-unit square, whatever its real shape.
            var overlap = Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1;
            if (overlap)
            {
                gameObject.SendMessage(touching.Add(other) ? "OnTriggerEnter2D" : "OnTriggerStay2D", other);
            }
            else if (touching.Remove(other))
            {
                gameObject.SendMessage("OnTriggerExit2D", other);
            }
        }
    }
}
