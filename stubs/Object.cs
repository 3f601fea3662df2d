// A plain stand-in for the Unity engine: objects, components and scripts, as far as the scripts in src/ use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
    public string name;

    public static void Destroy(Object obj)
    {
        // Takes effect at once here, while Unity destroys the object at the end of the frame.
        if (obj is GameObject gameObject)
            Engine.objects.Remove(gameObject);
        else if (obj is Component component)
            component.gameObject.components.Remove(component);
    }

    public static void DontDestroyOnLoad(Object target) => Engine.kept.Add(target);
}

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value) => activeSelf = value;

    public bool CompareTag(string tag) => this.tag == tag;

    public T AddComponent<T>() where T : Component
    {
        return (T)AddComponent(typeof(T));
    }

    // What [RequireComponent] names comes first, then the new script's Awake.
    public Component AddComponent(Type componentType)
    {
        foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
        {
            if (GetComponent(required.requiredComponent) == null)
                AddComponent(required.requiredComponent);
        }
        Component component = (Component)Activator.CreateInstance(componentType);
        component.gameObject = this;
        components.Add(component);
        // Awake runs even on an inactive object, while Unity waits until the object is activated.
        Engine.Invoke(component, "Awake", null);
        return component;
    }

    public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

    public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

    // Calls the method, private ones too, on each script of the object.
    public void SendMessage(string methodName, object value)
    {
        foreach (Component component in components.ToArray())
            Engine.Invoke(component, methodName, value);
    }

    /// <summary>
    /// A tag that no active object carries gives null, as in Unity. A tag that was never defined
    /// also gives null here, where Unity throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}

// Position, and a rotation about the vertical axis only.
public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    float yaw;

    public Vector3 forward => TransformDirection(Vector3.forward);

    public Vector3 TransformDirection(Vector3 direction)
    {
        double angle = yaw * Math.PI / 180;
        float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
        return new Vector3(direction.x * cos + direction.z * sin, direction.y, direction.z * cos - direction.x * sin);
    }

    public void Translate(Vector3 translation) => position = position + TransformDirection(translation);

    public void Rotate(Vector3 eulers) => yaw += eulers.y;
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;

    public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class RequireComponent : Attribute
{
    public Type requiredComponent;

    public RequireComponent(Type requiredComponent) => this.requiredComponent = requiredComponent;
}
