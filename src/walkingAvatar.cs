/*
 * Moves and animates the avatar by arrow keys: while any arrow is held, walk plays and Movement
 * moves the transform; otherwise idle plays.
 */
using UnityEngine;

public class walkingAvatar : MonoBehaviour
{
    Animation mouseAnim;
    public float speed;
    public float turnSpeed;

    // Use this for initialization
    void Start()
    {
        mouseAnim = gameObject.GetComponent<Animation>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow))
        {
            mouseAnim.Play("walk");
            Movement();
        }
        else
        {
            mouseAnim.Play("idle");
        }
    }

    void Movement()
    {
        // Scaling by Time.deltaTime makes speed per second: with speed 2 and Vertical at 1, a 0.02
        // s frame moves 0.04 units forward.
        float translation = Input.GetAxis("Vertical") * speed * Time.deltaTime;
        float rotation = Input.GetAxis("Horizontal") * turnSpeed * Time.deltaTime;

        transform.Translate(Vector3.forward * translation);
        transform.Rotate(Vector3.up * rotation);
    }
}
