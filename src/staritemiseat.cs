using UnityEngine;

/// <summary>
/// Hides this model once a superseed has been eaten.
/// </summary>
public class staritemiseat : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (item_superseed.iseat == true)
            this.gameObject.renderer.enabled = false;

    }
}
