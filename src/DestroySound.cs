using UnityEngine;

public class DestroySound : MonoBehaviour {
    public string scene = " ";
	// Use this for initialization
	void Awake () {
        GameObject destroy = GameObject.FindGameObjectWithTag("soundtrack");
        Destroy(destroy);
	}
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
