/*
 * Turns on this object's Animator, AudioSource and Light when an object tagged with mouse enters
 * its trigger. On exit only the Animator is turned off, so sound and light stay on after the first
 * visit.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(Light))]
public class Actions : MonoBehaviour
{
    GameObject myMouse;
    public string mouse = " ";
    // Use this for initialization
    void Start()
    {
        myMouse = GameObject.FindGameObjectWithTag(mouse);
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<AudioSource>().enabled = true;
            gameObject.GetComponent<Light>().enabled = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<Animator>().enabled = false;
            // Setting enabled to true again on exit keeps the AudioSource and Light on rather than
            // toggling them.
            gameObject.GetComponent<AudioSource>().enabled = true;
            gameObject.GetComponent<Light>().enabled = true;
        }
    }
}
