using UnityEngine;
using UnityEngine.SceneManagement;

public class PressEnter : MonoBehaviour {
    public string sceneName = " ";
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Space, not Enter, triggers the scene load.
		if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene(sceneName);
        }
	}

}
