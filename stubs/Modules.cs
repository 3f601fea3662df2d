// A plain stand-in for the Unity engine's modules that the scripts name, and for the Standard Assets' ScreenOverlay.
// Not rebuilt: scenes, navigation and VR; a NavMeshAgent, the VR settings and the overlay are plain values.
using System;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // host: the name of the scene loaded last.
        public static string loadedScene { get; internal set; }

        // Every object not kept by DontDestroyOnLoad goes.
        public static void LoadScene(string sceneName)
        {
            Engine.objects.RemoveAll(o => !Engine.kept.Contains(o));
            loadedScene = sceneName;
            Console.WriteLine("scene loaded: " + sceneName);
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
    }
}

namespace UnityEngine.VR
{
    public static class VRSettings
    {
        public static bool showDeviceView = true;
    }
}

namespace UnityStandardAssets.ImageEffects
{
    public class ScreenOverlay : MonoBehaviour
    {
    }
}
