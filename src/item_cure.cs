/*
 * When a Player-tagged object touches it, adds Cure to HP.HPf, plays the optional eat sound, adds
 * getscore to score.oldscore and destroys itself.
 */
using UnityEngine;





[System.Serializable]
public class item_cure : MonoBehaviour {
	

	public float Cure = 5000;
	public AudioSource eat;
	public int getscore = 200;
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.tag == "Player"){
		Debug.Log("CureHP");
		HP.HPf += Cure;
		if(eat != null){
		eat.Play ();	
		}
		score.oldscore += getscore;
		Destroy(this.gameObject);
		} 		
	}
}
