using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    // Use this for initialization
    void Awake ()
    {
        // Keeps this object across scene loads; each load of its scene adds another copy.
        DontDestroyOnLoad(transform.gameObject);
    }
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
