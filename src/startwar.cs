/*
 * Gates an arena with a kill count. The player's first entry records LV1mission.nowmission2 as a
 * baseline and makes the door solid. Once the count rises by goalamount, the door collider becomes
 * a trigger again and the particle object is hidden. oldamount and nowamount are public so
 * hintamout can show how many remain.
 */
using UnityEngine;
[System.Serializable]
public class startwar : MonoBehaviour{
	public int goalamount = 1;
	public GameObject door;
	public GameObject particle;
	private int havegoal;
	private bool isstart = false;
	public int oldamount;
	public int nowamount;
	public void Start () {

	}
	
	public void Update () {
		if(isstart == true)
		{
		nowamount = LV1mission.nowmission2;
			// isstart is never cleared, so after the goal is met the door is reopened every frame.
			if(nowamount >= oldamount + goalamount)
			{
			door.collider.isTrigger = true;
			particle.SetActive(false);
			}
		
		}
	}
	public void OnTriggerEnter(Collider other)
	{
	if(isstart == false && other.gameObject.tag == "Player")
	{
		isstart = true;
		Debug.Log("start");
		oldamount = LV1mission.nowmission2;
		nowamount = LV1mission.nowmission2;
		door.collider.isTrigger = false;
		}
	}
}
