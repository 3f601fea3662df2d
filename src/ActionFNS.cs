/*
 * Enables this object's AudioSource only while an object tagged with the value of mouse is inside
 * its trigger, switching it on at entry and off at exit.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ActionFNS : MonoBehaviour
{
    GameObject myMouse;
    public string mouse = " ";
	// Use this for initialization
	void Start ()
    {
        myMouse = GameObject.FindGameObjectWithTag(mouse);
	}
	

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
    }

    void OnTriggerExit (Collider other)
    {
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
    }
}
