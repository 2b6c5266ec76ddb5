// Stand-in for the Unity engine; the floor, y = 0, is the one collider.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum Space { World }
public struct Vector2 { public static Vector2 zero; }
public struct Quaternion { public static Quaternion identity; }
public struct Color { }
public struct Rect { public Rect(float x, float y, float width, float height) { } }
public struct Ray { public Vector3 origin, direction; }
public struct RaycastHit { public Vector3 point; }
public static class Screen { public static int width, height; }
public static class Mathf { public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max); }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 one => new Vector3(1, 1, 1);
    public Vector3 normalized => System.MathF.Sqrt(x * x + y * y + z * z) is float length && length > 1e-5f ? this * (1 / length) : default;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
    {
        float distance = -ray.origin.y / ray.direction.y;
        hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance };
        return distance > 0 && distance <= maxDistance;
    }
}

public class Object
{
    internal static List<GameObject> scene = new List<GameObject>();
    /// <summary>
    /// Drops a GameObject at once and ignores components; Unity defers destruction and also
    /// destroys components.
    /// </summary>
    public static void Destroy(Object obj) => scene.Remove(obj as GameObject);
    public static void DestroyImmediate(Object obj) => Destroy(obj);
    public static T[] FindObjectsOfType<T>() => scene.SelectMany(g => g.components).OfType<T>().ToArray();
    /// <summary>
    /// Copies only non-Transform components, shallowly, and ignores rotation and children, unlike
    /// Unity's full clone.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject source = original as GameObject, copy = new GameObject(source.name);
        foreach (Component component in source.components.Where(c => c is not Transform))
        {
            Component clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        copy.transform.position = position;
        return copy as T;
    }
}

public class GameObject : Object
{
    public string name;
    public Transform transform;
    internal List<Component> components = new List<Component>();
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }
    public static GameObject Find(string name) => scene.Find(g => g.name == name);
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public void SendMessage(string methodName)
    {
        foreach (Component component in components)
        {
            // Finds only non-public methods; Unity's SendMessage also calls public ones.
            component.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    public Vector3 position, eulerAngles, localScale = Vector3.one, forward = new Vector3(0, 0, 1);
    /// <summary>
    /// Adds the angles without wrapping and leaves forward unchanged; Unity keeps eulerAngles
    /// within 0 to 360.
    /// </summary>
    public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    public void Translate(Vector3 translation, Transform relativeTo)
    {
        Vector3 forward = relativeTo.forward;
        position += new Vector3(forward.z, 0, -forward.x) * translation.x + new Vector3(0, translation.y) + forward * translation.z;
    }
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class Light : Behaviour { public float intensity, range; }
public class Camera : Behaviour
{
    public static Camera main => FindObjectsOfType<Camera>()[0];
    /// <summary>
    /// Ignores pos; Unity's ray passes through that screen point.
    /// </summary>
    public Ray ScreenPointToRay(Vector3 pos) => new Ray { origin = transform.position, direction = transform.forward };
}
public class Animator : Behaviour
{
    private Dictionary<string, bool> bools = new Dictionary<string, bool>();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}
public class Texture2D : Object { public int width; public Texture2D(int width, int height) => this.width = width; }
public class Sprite : Object { public Texture2D texture; public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture }; }
