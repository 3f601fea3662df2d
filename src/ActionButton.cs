/*
 * Reacts to an object whose tag equals mouse entering or leaving this trigger. Entry enables the
 * Animator, AudioSource and Light and disables the BoxCollider. Exit disables the Animator and
 * re-enables the BoxCollider, while sound and light stay enabled.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(Animator))]
public class ActionButton : MonoBehaviour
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
        // Only colliders whose tag equals the Inspector value of mouse have any effect here or on
        // exit.
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<AudioSource>().enabled = true;
            gameObject.GetComponent<Light>().enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    void OnTriggerExit (Collider other)
    {
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<AudioSource>().enabled = true;
            gameObject.GetComponent<Light>().enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
