/*
 * Keeps a toy's NavMeshAgent off from Awake until an object tagged with mouse enters its trigger.
 * At that point it enables the agent, the Inspector-assigned tail Animator and the AudioSource.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(NavMeshAgent))]
public class MouseToy : MonoBehaviour
{
    GameObject myMouse;
    public Animator tailAnim;
    public string mouse = " ";
    // Use this for initialization

    void Awake()
    {
        gameObject.GetComponent<NavMeshAgent>().enabled = false;
    }
    void Start()
    {
        myMouse = GameObject.FindGameObjectWithTag(mouse);
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(mouse))
        {
            gameObject.GetComponent<NavMeshAgent>().enabled = true;
            tailAnim.enabled = true;
            gameObject.GetComponent<AudioSource>().enabled = true;

        }
    }
}
