/*
 * Pins the main transform's z position to -2.97 on every physics step, leaving x and y unchanged.
 */
using UnityEngine;




[System.Serializable]
public class Zlocation : MonoBehaviour {
	public Transform main;
	

	public virtual void  Start (){
		
	}
	
	public virtual void  FixedUpdate (){
		if (main.transform.position.z > -2.97f || main.transform.position.z < -2.97f){
			
			main.transform.position = new Vector3(main.transform.position.x, main.transform.position.y, -2.97f);
			
			
		} 		
	}
}
