using UnityEngine;

public class LightsClose : MonoBehaviour
{
    public float CountTime;
    private float StartTime;
    public GameObject LightyLight;
	// Use this for initialization
	void Start ()
    {
        StartTime = Time.time;
    }
	// Update is called once per frame
	void Update () {
        // Deactivates the light once CountTime seconds have passed since Start, and keeps doing so
        // each frame.
        if (Time.time > StartTime + CountTime)
        {
            LightyLight.SetActive(false);
        }
	}
}
