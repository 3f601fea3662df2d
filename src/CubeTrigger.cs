/*
 * Ends a round when an object tagged mouse enters this trigger. The free mouse is hidden, and the
 * trapped mouse is detached from its parent and shown together with catWins. After CountTime
 * seconds a coroutine loads sceneName. Update only draws a debug ray.
 */
using System.Collections;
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

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("mouse"))
        {
            Debug.Log("hittttttttttttttttttttttttttttttt");
            // Clearing the parent keeps the trapped model's world position but frees it from its
            // parent's transform and active state.
            theMouse_trapped.transform.parent = null;
            theMouse.SetActive(false);
            theMouse_trapped.SetActive(true);
            catWins.SetActive(true);

            // Each entry starts its own coroutine, so repeated entries each schedule a scene load.
            StartCoroutine(Waitfor(CountTime));

        }
    }
    IEnumerator Waitfor (float waitTime)
    {
        yield return new WaitForSeconds (waitTime);
        SceneManager.LoadScene(sceneName);
    }
}
