/*
 * Swaps the mouse character's visible body for razerPlayer. While an object tagged with mouse
 * stays in the trigger, body is deactivated, the SkinnedMeshRenderer on each of ten part objects
 * is turned off, and razerPlayer is activated. When an object tagged with mamba leaves, all of
 * this is reversed.
 */
using UnityEngine;

[RequireComponent(typeof (AudioSource))]
public class Laptop_Action : MonoBehaviour {
    GameObject myMouse;
    GameObject myMamba;
    public GameObject body;
    public GameObject lear;
    public GameObject lfoot;
    public GameObject lhand;
    public GameObject ltooth;
    public GameObject nose;
    public GameObject rear;
    public GameObject rfoot;
    public GameObject rhand;
    public GameObject rtooth;
    public GameObject tail;
    public GameObject razerPlayer;
    public string mouse = " ";
    public string mamba = " ";
    // Use this for initialization
    void Start ()
    {
        myMouse = GameObject.FindGameObjectWithTag(mouse);
        myMamba = GameObject.FindGameObjectWithTag(mamba);
		
	}
	
	/// <summary>
	/// OnTriggerStay fires on each physics step while the collider overlaps, so these assignments
	/// repeat every step rather than once on entry.
	/// </summary>
	void OnTriggerStay (Collider other)
    {
        if (other.CompareTag(mouse))
        {
            body.SetActive(false);
            // The parts have only their renderers disabled, so those objects stay active while
            // unseen; body alone is deactivated.
            lear.GetComponent<SkinnedMeshRenderer>().enabled = false;
            lfoot.GetComponent<SkinnedMeshRenderer>().enabled = false ;
            lhand.GetComponent<SkinnedMeshRenderer>().enabled = false;
            ltooth.GetComponent<SkinnedMeshRenderer>().enabled = false;
            nose.GetComponent<SkinnedMeshRenderer>().enabled = false;
            rear.GetComponent<SkinnedMeshRenderer>().enabled = false;
            rfoot.GetComponent<SkinnedMeshRenderer>().enabled = false;
            rhand.GetComponent<SkinnedMeshRenderer>().enabled = false;
            rtooth.GetComponent<SkinnedMeshRenderer>().enabled = false;
            tail.GetComponent<SkinnedMeshRenderer>().enabled = false;

            razerPlayer.SetActive(true);
        }       
    }

    /// <summary>
    /// Restoring is keyed to the mamba tag, not mouse, so the mouse leaving does not undo the swap;
    /// both tag names come from the Inspector.
    /// </summary>
    void OnTriggerExit (Collider other)
    {
        if (other.CompareTag(mamba))
        {
            body.SetActive(true);
            lear.GetComponent<SkinnedMeshRenderer>().enabled = true;
            lfoot.GetComponent<SkinnedMeshRenderer>().enabled = true;
            lhand.GetComponent<SkinnedMeshRenderer>().enabled = true;
            ltooth.GetComponent<SkinnedMeshRenderer>().enabled = true;
            nose.GetComponent<SkinnedMeshRenderer>().enabled = true;
            rear.GetComponent<SkinnedMeshRenderer>().enabled = true;
            rfoot.GetComponent<SkinnedMeshRenderer>().enabled = true;
            rhand.GetComponent<SkinnedMeshRenderer>().enabled = true;
            rtooth.GetComponent<SkinnedMeshRenderer>().enabled = true;
            tail.GetComponent<SkinnedMeshRenderer>().enabled = true;

            // razerPlayer is hidden again only together with the restored body, so exactly one of
            // the two is meant to show at a time.
            razerPlayer.SetActive(false);
        }
    }
}
