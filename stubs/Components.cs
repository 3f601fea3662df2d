// A plain stand-in for the Unity engine's components: no rendering, real physics or audio output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Collider : Component
{
    public bool enabled = true;

    // How far the collider reaches from its object's position.
    internal virtual float extent => 0;
}

public class BoxCollider : Collider
{
    public Vector3 size = new Vector3(1, 1, 1);

    internal override float extent => size.magnitude / 2;
}

public class SphereCollider : Collider
{
    public float radius = 0.5f;

    internal override float extent => radius;
}

public class Rigidbody : Component
{
}

public class Renderer : Component
{
    public bool enabled = true;
}

public class MeshRenderer : Renderer
{
}

public class SkinnedMeshRenderer : Renderer
{
}

public class Light : Behaviour
{
}

public class Camera : Behaviour
{
}

public class Animator : Behaviour
{
    readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

    public void SetBool(string name, bool value) => bools[name] = value;

    public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
}

public class Animation : Behaviour
{
    string playing;

    public bool Play(string animation)
    {
        // Always reports success, unlike Unity, which returns false when no clip of that name can
        // be played.
        playing = animation;
        return true;
    }

    public bool IsPlaying(string name) => playing == name;
}

public class AudioClip : Object
{
    public float length { get; private set; }

    public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => new AudioClip { name = name, length = (float)lengthSamples / frequency };
}

public class AudioSource : Behaviour
{
    public AudioClip clip;
    float endTime;

    public bool isPlaying => Time.time < endTime;

    /// <summary>
    /// Plays even when the source is disabled, and throws on a null clip, while Unity plays nothing
    /// in either case.
    /// </summary>
    public void Play() => endTime = Time.time + clip.length;
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Physics
{
    // The nearest active, enabled collider that the ray enters within maxDistance; one the ray starts inside is passed over.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new RaycastHit();
        Vector3 unit = direction * (1 / direction.magnitude);
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            foreach (Collider collider in o.components.OfType<Collider>().Where(c => c.enabled))
            {
                // Every collider is tested as a sphere of radius extent around its object's
                // position, unlike Unity, which tests the collider's real shape.
                Vector3 toCentre = o.transform.position - origin;
                float along = Vector3.Dot(toCentre, unit);
                float aside = Vector3.Dot(toCentre, toCentre) - along * along;
                float reach = collider.extent * collider.extent;
                if (aside > reach)
                    continue;
                float distance = along - (float)Math.Sqrt(reach - aside);
                if (distance >= 0 && distance <= maxDistance)
                {
                    maxDistance = distance;
                    hitInfo.collider = collider;
                }
            }
        }
        return hitInfo.collider != null;
    }
}
