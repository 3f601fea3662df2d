/*
 * Declares the mouse the winner when an object tagged mouse enters this trigger after three
 * cheeses are collected. It shows mwin and c_lose, turns off the cat camera's ScreenOverlay, and
 * loads sceneName five seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class mouseWin : MonoBehaviour
{
    public GameObject mwin;
    public GameObject c_lose;
    public Camera theCatCam;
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

    }

    void OnTriggerEnter(Collider other)
    {
        // CheeseCount > 2 means three or more; with two cheeses an entry does nothing, and a later
        // entry is needed.
        if (Cheese_Controller.CheeseCount > 2)
        {
            if (other.CompareTag("mouse"))
            {
                mwin.SetActive(true);
                c_lose.SetActive(true);
                theCatCam.GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>().enabled = false;
                StartCoroutine(Waitfor(5.0f));
            }
        }
    }

    IEnumerator Waitfor(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SceneManager.LoadScene(sceneName);
    }
}
