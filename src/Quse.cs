/*
 * Destroys its own GameObject after about one second of Update time.
 */
using UnityEngine;

public class Quse : MonoBehaviour {
	private float time=0f;
	void Start () {
	
	}
	
	void Update () {
		time+=Time.deltaTime;
		if(time>=1){
			Destroy (gameObject);
		}
	}
}
