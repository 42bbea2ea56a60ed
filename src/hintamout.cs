/*
 * Tells the player how many monsters are still needed in startwar's fight, using that component's
 * public counters.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class hintamout : MonoBehaviour{
	public Text hint;
	public float disapperTime = 2;
	public bool repeat = true;
	public startwar start;
	public void Start () {

	}
	
	public void Update () {
	
	}
	public void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
		Debug.Log("Hint");
			// Remaining equals goalamount minus the kills since the start. With old 3, now 4 and
			// goal 3, this gives 2; nothing shows once it reaches 0 or less.
			if(start.oldamount - start.nowamount + start.goalamount > 0)
			{
				if(repeat == true)
				{
				hint.CrossFadeAlpha(1,0,false);
				}
			hint.text = "還需要打敗 "+(start.oldamount - start.nowamount + start.goalamount)+"隻怪物";
			hint.enabled = true;
			hint.CrossFadeAlpha(0,disapperTime, false);
			}
		}
	}
}
