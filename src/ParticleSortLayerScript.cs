using UnityEngine;

public class ParticleSortLayerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The Foreground sorting layer must exist in the project.
        particleSystem.renderer.sortingLayerName = "Foreground";
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
