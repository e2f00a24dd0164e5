// Stand-in for the Unity engine, with the player's frame step; it draws nothing and plays no sound.
using System.Collections;

namespace UnityEngine;

public class Component {
    internal bool started;
    public GameObject gameObject;
    public Transform transform => this.gameObject.transform;
    public T GetComponent<T>() => this.gameObject.GetComponent<T>();
    /// <summary>
    /// Only public parameterless methods are found here, whereas Unity also calls private message
    /// methods such as Start or Update.
    /// </summary>
    internal void Call(string name) => this.GetType().GetMethod(name, Type.EmptyTypes)?.Invoke(this, null);
}

public class MonoBehaviour : Component {
    public void StartCoroutine(IEnumerator routine) => Player.Run(routine);
}

public class GameObject {
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    public Transform transform = new();
    public GameObject() => all.Add(this);
    public T AddComponent<T>() where T : Component, new() {
        var c = new T { gameObject = this };
        this.components.Add(c);
        return c;
    }
    public T GetComponent<T>() => this.components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A message with no receiver is silently skipped in this stub, whereas Unity's default
    /// SendMessage logs an error.
    /// </summary>
    public void SendMessage(string name) => this.components.ToList().ForEach(c => c.Call(name));
}

// The Unity player's part: one frame of the game loop.
public static class Player {
    static List<(IEnumerator routine, float at)> routines = new();

    public static void Reset() {
        GameObject.all.Clear();
        routines.Clear();
        Time.time = Time.fixedTime = 0;
    }

    // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much game time.
    internal static void Run(IEnumerator routine) {
        if (routine.MoveNext()) routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }

    public static void Frame(float deltaTime) {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var c in GameObject.all.SelectMany(g => g.components).Where(c => !c.started).ToList()) {
            c.started = true;
            c.Call("Start");
        }
        for (; Time.fixedTime + 0.02f <= Time.time; Time.fixedTime += 0.02f) Send("FixedUpdate");
        Send("Update");
        var due = routines.Where(r => Time.time > r.at).ToList();
        routines.RemoveAll(due.Contains);
        due.ForEach(r => Run(r.routine));
        // OnGUI runs once per frame here, whereas Unity calls it once per GUI event, often several
        // times a frame.
        Send("OnGUI");
        GUI.click = null;
    }

    static void Send(string name) => GameObject.all.ToList().ForEach(g => g.SendMessage(name));
}

public class Transform {
    // Summed, not wrapped to 360.
    public Vector3 eulerAngles;
    /// <summary>
    /// relativeTo is ignored, so Space.Self and Space.World give the same result.
    /// </summary>
    public void Rotate(Vector3 eulers, Space relativeTo) => this.eulerAngles = new(this.eulerAngles.x + eulers.x, this.eulerAngles.y + eulers.y, this.eulerAngles.z + eulers.z);
}

public enum Space { World, Self }

public record struct Vector3(float x, float y, float z) {
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public record struct Color(float r, float g, float b, float a) {
    public static Color white => new(1, 1, 1, 1);
    public static Color Lerp(Color x, Color y, float t) => new(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
}

public static class Time { public static float deltaTime, fixedTime, time; }

public static class QualitySettings { public static int vSyncCount = 1; }

public class RenderTexture { }

public class Material { public Color color; }

public class MeshRenderer : Component { public Material[] materials; }

// Plays a clip of clipLength seconds of game time.
public class AudioSource : Component {
    public float clipLength;
    float end;
    public void Play() => this.end = Time.time + this.clipLength;
    public bool isPlaying => Time.time < this.end;
}

public record WaitForSeconds(float seconds);

public record struct Rect(float x, float y, float width, float height);

public static class GUI {
    // Where the mouse is pressed in this frame; the frame step clears it.
    public static Vector3? click;
    public static bool Button(Rect r, string text) => click is Vector3 m && m.x >= r.x && m.x < r.x + r.width && m.y >= r.y && m.y < r.y + r.height;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
