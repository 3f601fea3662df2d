using UnityEngine;

public class WalkingMouse : MonoBehaviour {
    public float turnSpeed = 1000f;
    public float accelSpeed = 1000f;
    public Animator mouseAnimator;
    Rigidbody rbody;

    // Use this for initialization
    void Start ()
    {
        mouseAnimator = gameObject.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetButton("Vertical") || Input.GetButton("Horizontal"))
        {
            // Only sets whichever bool applies and never clears the other, so both can end up
            // true.
            mouseAnimator.SetBool("walk", true);
            Debug.Log("I AM WALKING ");
        }
        else
        {
            mouseAnimator.SetBool("idle", true);
            Debug.Log("I AM NOT WALKING ");

        }
    }
}
