/*
 * Ends the game when the player enters this trigger before all goals are met. It shows the
 * game-over text and menu, hides resume, and sets shared static flags.
 */
using UnityEngine;
using UnityEngine.UI;



[System.Serializable]
public class darkness : MonoBehaviour {
	public Text gameover;
	
	public CharacterController coll;
	
	public GameObject menu;
	
	public GameObject resume;
	
	[System.NonSerialized]
	public static bool isgameover;
	
	public virtual void  Start (){
		gameover.enabled = false;
		isgameover = false;
		
	}
	
	public virtual void  Update (){
		
		
		
		
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.tag == "Player" && LV1mission.isgoalall == false){
			Debug.Log("gameover");
			gameover.enabled = true;
			menu.SetActive(true);
			resume.SetActive(false);
			isgameover = true;
			TVOC.timeseed = true;
			HP.HPf = 0;
			
		}
	}
}
