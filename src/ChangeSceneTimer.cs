using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneTimer : MonoBehaviour
{
    public float CountTime;
    private float StartTime;
    public string sceneName = " ";
    // Use this for initialization
    void Start()
    {
        StartTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Loads every frame once the time is past, e.g. Start at 2s with CountTime 3 loads from 5s
        // on.
        if(Time.time > StartTime + CountTime)
        {
            SceneManager.LoadScene(sceneName);
        }
    }
}
