using UnityEngine;

/// <summary>
/// Hides this model once a time fruit has been eaten.
/// </summary>
public class timeitemiseat : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (item_timefruit.iseat == true)
            this.gameObject.renderer.enabled = false;
    }
}
