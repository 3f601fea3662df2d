/*
 * Sets the walk and idle Animator bools from input each frame. While the Vertical or Horizontal
 * button is held, walk is true and idle false; otherwise it is the reverse, with a log line each
 * frame.
 */
using UnityEngine;

public class WalkingMouse : MonoBehaviour {
    public float turnSpeed = 1000f;
    public float accelSpeed = 1000f;
    public Animator mouseAnimator;
    Rigidbody rbody;

    // Use this for initialization
    void Start ()
    {
        // The Animator found here replaces any one assigned in the Inspector.
        mouseAnimator = gameObject.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetButton("Vertical") || Input.GetButton("Horizontal"))
        {
            mouseAnimator.SetBool("walk", true);
            mouseAnimator.SetBool("idle", false);
            Debug.Log("I AM WALKING ");
        }
        else
        {
            mouseAnimator.SetBool("idle", true);
            mouseAnimator.SetBool("walk", false);
            Debug.Log("I AM NOT WALKING ");

        }
    }
}
