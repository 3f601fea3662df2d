/*
 * Breaks a vase into five pieces when an object tagged with mouse enters its trigger. The
 * AudioSource is enabled, and each Inspector-assigned piece gets a SphereCollider and a Rigidbody,
 * so physics takes over their motion.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(Animator))]
public class Breakable_vase : MonoBehaviour
{
    GameObject myMouse;
    public GameObject Piece_1;
    public GameObject Piece_2;
    public GameObject Piece_3;
    public GameObject Piece_4;
    public GameObject Piece_5;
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
            // Each piece receives a collider before its Rigidbody; a Rigidbody uses gravity by
            // default, so the pieces fall once added.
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
        }
    }
}
