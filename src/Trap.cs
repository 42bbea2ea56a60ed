/*
 * While the player stays inside the trigger, sets the hurt flag and drains HP.HPf by Damage per
 * second.
 */
using UnityEngine;


public class Trap : MonoBehaviour {
	public float Damage = 100;
	void Start () {

	}
	
	void Update () {

	}
	
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "Player") {
			Dplayctrl.ishurt = true;
			HP.HPf -= Damage *Time.deltaTime;
		}
	}
}
