/*
 * On contact with a mouse-tagged object, adds one to the shared cheese count, hides this mesh,
 * disables its BoxCollider and enables its AudioSource.
 */
using UnityEngine;

public class collect_cheese : MonoBehaviour {
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("mouse"))
        {
            Cheese_Controller.CheeseCount++;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<AudioSource>().enabled = true;

        }
    }
}
