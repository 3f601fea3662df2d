/*
 * Each frame, casts a ray forward from this object up to hitLength units. When it hits a collider
 * whose tag equals mouseL, the free mouse is hidden, and the trapped mouse, catWins and mouseLos
 * are shown. The cat camera's ScreenOverlay effect is then turned off, and sceneName loads five
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Raycast : MonoBehaviour
{
    RaycastHit hit;
    Animation myAnim;
    GameObject mouseLegs;
    public GameObject theMouse;
    public GameObject theMouse_trapped;
    public Camera theCatCam;
    public GameObject catWins;
    public GameObject mouseLos;
    public string mouseL = " ";
    public float CountTime;
    private float StartTime;
    public string mouseAnim = " ";
    public string sceneName = " ";
    public int hitLength = 1000000000;
    // Use this for initialization
    void Start()
    {
        mouseLegs = GameObject.FindGameObjectWithTag(mouseL);
        StartTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // TransformDirection turns local forward into world space, the same direction as
        // transform.forward used for the debug ray.
        Vector3 forward = transform.TransformDirection(Vector3.forward);

        if (Physics.Raycast(transform.position, forward, out hit, hitLength))
        {
            // This runs on every frame the ray keeps hitting an object with that tag, so a new
            // five-second coroutine starts on each such frame until the scene changes.
            if (hit.collider.gameObject.tag == mouseL)
            {
                Debug.Log("hittttttttttttttttttttttttttttttt");
                theMouse_trapped.transform.parent = null;
                theMouse.SetActive(false);
                theMouse_trapped.SetActive(true);
                catWins.SetActive(true);
                mouseLos.SetActive(true);

                theCatCam.GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>().enabled = false;
                StartCoroutine(Waitfor(5.0f));
            }
        }
        Debug.DrawRay(transform.position, transform.forward * 100, Color.green);
    }
    IEnumerator Waitfor (float waitTime)
    {
        yield return new WaitForSeconds (waitTime);
        SceneManager.LoadScene(sceneName);
    }
}
