// A plain stand-in for the Unity engine: the members that src/ and the example host call. It draws
// nothing, has no gravity and finds no contacts: the host reports them.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    internal static List<GameObject> scene = new(), kept = new();

    /// <summary>
    /// Removes the object at once; Unity destroys it only after the current frame's updates.
    /// </summary>
    public static void Destroy(Object obj) => scene.Remove(obj as GameObject);

    /// <summary>
    /// Takes only components here; Unity also accepts a GameObject, which this cast rejects.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) => kept.Add(((Component)target).gameObject);

    public static T[] FindObjectsOfType<T>() where T : Object =>
        scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

    internal static void Call(object target, string methodName, object value = null)
    {
        var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(target, value == null ? null : new[] { value });
    }
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public string tag;
    public Transform transform;
    public bool activeInHierarchy = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public void SetActive(bool value) => activeInHierarchy = value;

    public bool CompareTag(string tag) => this.tag == tag;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    /// <summary>
    /// Gives null for an undefined tag; Unity throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(g => g.activeInHierarchy && g.CompareTag(tag));

    /// <summary>
    /// Methods no component has are skipped silently; Unity logs an error by default.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ForEach(c => Call(c, methodName, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;
    internal static List<(MonoBehaviour target, string methodName, float time)> invokes = new();

    public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));
}

public class Transform : Component
{
    public Vector3 position, localScale = new Vector3(1, 1, 1);
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static Vector2 up => new Vector2(0, 1);

    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Time
{
    static int frameCount;

    public static float time => frameCount / 60f;

    // Scripts, then the body, of each active object; then the due Invokes.
    public static void Frame()
    {
        frameCount++;
        foreach (var g in Object.scene.Where(g => g.activeInHierarchy))
        {
            foreach (var script in g.components.OfType<MonoBehaviour>().Where(b => b.enabled))
            {
                if (!script.started)
                {
                    script.started = true;
                    Object.Call(script, "Start");
                }
                Object.Call(script, "Update");
            }
            if (g.GetComponent<Rigidbody2D>() is { } body)
            {
                g.transform.position.x += body.velocity.x / 60;
                g.transform.position.y += body.velocity.y / 60;
            }
        }
        foreach (var due in MonoBehaviour.invokes.Where(i => i.time <= time).ToArray())
        {
            MonoBehaviour.invokes.Remove(due);
            Object.Call(due.target, due.methodName);
        }
        Input.down.Clear();
    }
}

public enum ForceMode2D
{
    Impulse
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    /// <summary>
    /// Ignores mass and mode, so velocity gains the whole force; Unity's Impulse divides it by
    /// mass.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
}

public class Animator : Behaviour
{
    readonly Dictionary<string, bool> flags = new();

    public void SetBool(string name, bool value) => flags[name] = value;

    public bool GetBool(string name) => flags.GetValueOrDefault(name);
}

public class AudioClip : Object
{
    public float length;
}

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public float volume = 1;
    public bool isPlaying;

    /// <summary>
    /// isPlaying stays true after the clip ends; in Unity it turns false.
    /// </summary>
    public void Play() => isPlaying = true;

    public void Stop() => isPlaying = false;
}

public class Collider2D : Behaviour
{
}

public class Collision2D
{
    public GameObject gameObject;
}

public static class Input
{
    // Set by the host.
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> down = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

    public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
}

// Kept in memory for the run.
public static class PlayerPrefs
{
    static Dictionary<string, float> values = new();

    public static bool HasKey(string key) => values.ContainsKey(key);

    public static float GetFloat(string key) => values.GetValueOrDefault(key);

    public static void SetFloat(string key, float value) => values[key] = value;

    public static void Save()
    {
    }
}

public static class Application
{
    public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
}
