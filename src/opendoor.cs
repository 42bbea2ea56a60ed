/*
 * On the player's first entry, records LV1mission.nowmission2 as a baseline. Each frame after,
 * once that count has risen by goalamount, it sets the door animator's "open" bool and stops
 * watching. With baseline 5 and goal 1, it opens at 6.
 */
using UnityEngine;
[System.Serializable]
public class opendoor : MonoBehaviour{
	public int goalamount = 1;
	public GameObject door;
	private Animator dooranim;
	private int havegoal;
	private bool isstart = false;
	private int oldamount;
	private int nowamount;
	public void Start () {
	dooranim = door.GetComponent<Animator>();
	}
	public void Update () {
		if(isstart == true)
		{
		nowamount = LV1mission.nowmission2;
			if(nowamount >= oldamount + goalamount)
			{
			dooranim.SetBool("open",true);
			// Clearing isstart lets a later entry start a new count from a new baseline.
			isstart = false;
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
		}
	}
}
