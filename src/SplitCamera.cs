/*
 * After the first frame ends, stops mirroring the VR headset view to the desktop window.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.VR;

public class SplitCamera : MonoBehaviour
{
    IEnumerator Start()
    {

        yield return new WaitForEndOfFrame();
        VRSettings.showDeviceView = false;
    }
}
