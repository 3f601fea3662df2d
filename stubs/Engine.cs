// A plain stand-in for the Unity engine: the frame loop, time, input and the small value types.
// Engine and the members marked "host" are not the engine's API: they are the host's part, that makes a scene and drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.VR;

namespace UnityEngine;

public static class Engine
{
    class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator body;
        public float due;
    }

    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static readonly HashSet<Object> kept = new HashSet<Object>();
    static readonly List<Routine> routines = new List<Routine>();

    // host: one frame. Start before a script's first Update, then Update and OnGUI, then the coroutines that are due.
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (MonoBehaviour script in Scripts())
        {
            if (!objects.Contains(script.gameObject))
                continue;
            if (!script.started)
            {
                script.started = true;
                if (Invoke(script, "Start", null) is IEnumerator start)
                    StartCoroutine(script, start);
            }
            Invoke(script, "Update", null);
        }
        foreach (MonoBehaviour script in Scripts())
            Invoke(script, "OnGUI", null);
        foreach (Routine routine in routines.ToArray())
        {
            if (!objects.Contains(routine.owner.gameObject) || (routine.due <= Time.time && !Resume(routine)))
                routines.Remove(routine);
        }
        Input.pressed.Clear();
    }

    // host: a contact, delivered to both objects as the engine does, each told of the other's collider.
    public static void Touch(GameObject a, GameObject b, string message)
    {
        a.SendMessage(message, b.GetComponent<Collider>());
        b.SendMessage(message, a.GetComponent<Collider>());
    }

    // host: an empty world at time 0, no keys held.
    public static void Reset()
    {
        objects.Clear();
        kept.Clear();
        routines.Clear();
        Time.time = Time.deltaTime = 0;
        Input.held.Clear();
        Input.pressed.Clear();
        SceneManager.loadedScene = null;
        VRSettings.showDeviceView = true;
    }

    static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();

    internal static object Invoke(Component component, string methodName, object value)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method == null)
            return null;
        return method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
    }

    internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
    {
        Routine routine = new Routine { owner = owner, body = body };
        if (Resume(routine))
            routines.Add(routine);
    }

    // Runs the coroutine to its next yield; false once it has ended.
    static bool Resume(Routine routine)
    {
        if (!routine.body.MoveNext())
            return false;
        routine.due = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        return true;
    }
}

public static class Time
{
    public static float time { get; internal set; }
    public static float deltaTime { get; internal set; }
}

public enum KeyCode
{
    Return, Space, UpArrow, DownArrow, RightArrow, LeftArrow
}

public static class Input
{
    internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();

    // host: a key held down until released.
    public static void Hold(KeyCode key) => held.Add(key);

    // host
    public static void Release(KeyCode key) => held.Remove(key);

    // host: a key that goes down in the next frame and up after it.
    public static void Press(KeyCode key) => pressed.Add(key);
    public static bool GetKey(KeyCode key) => held.Contains(key) || pressed.Contains(key);
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

    // The positive key, then the negative one.
    static KeyCode[] Keys(string axisName)
    {
        if (axisName == "Vertical")
            return new[] { KeyCode.UpArrow, KeyCode.DownArrow };
        if (axisName == "Horizontal")
            return new[] { KeyCode.RightArrow, KeyCode.LeftArrow };
        throw new ArgumentException("Input Axis " + axisName + " is not setup.");
    }

    public static float GetAxis(string axisName)
    {
        KeyCode[] keys = Keys(axisName);
        return (GetKey(keys[0]) ? 1 : 0) - (GetKey(keys[1]) ? 1 : 0);
    }

    public static bool GetButton(string buttonName) => Keys(buttonName).Any(GetKey);
}

public static class Random
{
    static readonly System.Random random = new System.Random();

    public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);

    // Draws nothing: there is no renderer.
    public static void DrawRay(Vector3 start, Vector3 dir, Color color)
    {
    }
}

public static class GUI
{
    public static void Box(Rect position, string text) => Console.WriteLine(text);
}

// Where a box would be drawn: nothing is drawn.
public struct Rect
{
    public Rect(float x, float y, float width, float height)
    {
    }
}

// What a ray would be drawn in: nothing is drawn.
public struct Color
{
    public static Color green => new Color();
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 up => new Vector3(0, 1, 0);
    public float magnitude => (float)Math.Sqrt(Dot(this, this));
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public class WaitForSeconds
{
    internal float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

// Resumes at the end of the frame that yielded it.
public class WaitForEndOfFrame
{
}
