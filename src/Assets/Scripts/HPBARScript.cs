using UnityEngine;
using UnityEngine.UI;

public class HPBARScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Keeps the health bar when a Single-mode scene load replaces the current scene.
        DontDestroyOnLoad(this.gameObject);

	}
	
	// Update is called once per frame
	void Update () {

    }
}
