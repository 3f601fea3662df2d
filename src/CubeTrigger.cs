using UnityEngine;
using UnityEngine.SceneManagement;

public class CubeTrigger : MonoBehaviour
{

    RaycastHit hit;
    Animation myAnim;
    public GameObject theMouse;
    public GameObject theMouse_trapped;
    public GameObject catWins;
    GameObject mouseLegs;
    public float CountTime;
    private float StartTime;
    public int hitLength = 15;
    public string mouseAnim = " ";
    public string sceneName = " ";
    // Use this for initialization
    void Start()
    {
        mouseLegs = GameObject.FindGameObjectWithTag("mouse");
    }

    // Update is called once per frame
    void Update()
    {
        Debug.DrawRay(transform.position, transform.forward * 50, Color.green);
    }

    /// <summary>
    /// StartTime is set just before the comparison, so the condition holds only for a negative
    /// CountTime; otherwise no scene loads from here.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("mouse"))
        {
            Debug.Log("hittttttttttttttttttttttttttttttt");
            // Unparenting keeps the trapped mouse in place when the walking mouse is deactivated.
            theMouse_trapped.transform.parent = null;
            theMouse.SetActive(false);
            theMouse_trapped.SetActive(true);
            catWins.SetActive(true);

            StartTime = Time.time;
            if (Time.time > StartTime + CountTime)
            {
                SceneManager.LoadScene(sceneName);
            }

        }
    }
}
