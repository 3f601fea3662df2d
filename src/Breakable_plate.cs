/*
 * Breaks a plate into six pieces when an object tagged with mouse enters its trigger. The
 * AudioSource is enabled, and each Inspector-assigned piece gets a SphereCollider and a Rigidbody,
 * so Unity physics starts moving the pieces under gravity and collisions.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(Animator))]
public class Breakable_plate : MonoBehaviour {
    GameObject myMouse;
    public GameObject Piece_1;
    public GameObject Piece_2;
    public GameObject Piece_3;
    public GameObject Piece_4;
    public GameObject Piece_5;
    public GameObject Piece_6;
    public string mouse = " ";
	// Use this for initialization
	void Start () {
        myMouse = GameObject.FindGameObjectWithTag(mouse);
	}
	void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
            // Each piece receives its collider before its Rigidbody; the Piece fields are not
            // checked for null, and nothing checks for components added on an earlier entry.
            Piece_1.AddComponent<SphereCollider>();
            Piece_1.AddComponent<Rigidbody>();
            Piece_2.AddComponent<SphereCollider>();
            Piece_2.AddComponent<Rigidbody>();
            Piece_3.AddComponent<SphereCollider>();
            Piece_3.AddComponent<Rigidbody>();
            Piece_4.AddComponent<SphereCollider>();
            Piece_4.AddComponent<Rigidbody>();
            Piece_5.AddComponent<SphereCollider>();
            Piece_5.AddComponent<Rigidbody>();
            Piece_6.AddComponent<SphereCollider>();
            Piece_6.AddComponent<Rigidbody>();
        }
    }
}
