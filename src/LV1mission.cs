/*
 * Tracks the level's missions through static counters and flags that other scripts update, shows
 * progress text, adds each mission's score once its goal is reached, and fades in a goal message.
 * Start resets the shared counters and flags for the level, and Update then checks them every
 * frame. When missions 1 and 2 and isgoalall are all set, it turns on HP.superseed and
 * TVOC.timeseed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LV1mission : MonoBehaviour {
	static public int nowmission1;
	static public int nowmission2;
	static public int nowmission3;
	static public float totalmonster = 2f;
	public int mission1goal = 4;
	public int mission2goal = 2;
	public int mission3goal = 8;
	public float mission1score= 1000;
	public float mission2score= 1500;
	public float mission3score= 2000;
	public Text showmission1;
	public Text showmission2;
	public Text showmission3;
	public Text showmissiongoal;
	static public bool isgoal1;
	static public bool isgoal2;
	static public bool isgoal3;
	static public bool isgoalall;
	bool showgoal;
	public bool haveplus1;
	public bool haveplus2;
	public bool haveplus3;


	void Start () {
		showmission1.text = nowmission1 + "/" + mission1goal +"種子" ;
		showmission2.text = nowmission2 + "/" + mission2goal +"種子" ;
		nowmission1 = 0;
		nowmission2 = 0;
		nowmission3 = 0;
		totalmonster = 2f;
		isgoal1 = false;
		isgoal2 = false;
		isgoal3 = false;
		isgoalall = false;
	}

	void Update () {
		showmission1.text = nowmission1 + "/" + mission1goal +"種子" ;
		showmission2.text = nowmission2 + "/" + mission2goal +"怪物" ;
		if(isgoal1 == true && isgoal2 == true && isgoalall == true){
			showmissiongoal.text = "All Mission Goal !!";
			showgoal = true;
			HP.superseed = true;
			TVOC.timeseed = true;
		}
		// Mission 1 counts only when the count equals the goal exactly (4 by default). The
		// haveplus flags make each score award happen only once.
		if(nowmission1 == mission1goal && haveplus1 == false){
			score.oldscore += mission1score;
			isgoal1 = true;
			showmissiongoal.text = "Mission 1 Goal !!";
			showgoal = true;
			haveplus1 = true;
			}
		if(nowmission2 >= mission2goal && haveplus2 == false){
			score.oldscore += mission2score;
			showmissiongoal.text = "Mission 2 Goal !!";
			isgoal2 = true;
			showgoal = true;
			haveplus2 = true;
			}
		if(nowmission3 >= mission3goal && haveplus3 == false){
			score.oldscore += mission3score;
			showmissiongoal.text = "Mission 3 Goal !!";
			isgoal3 = true;
			showgoal = true;
			haveplus3 = true;
			}

		// Alpha rises by 0.5 per second, so from 0 the message is fully visible after about two
		// seconds. The next check then hides it again.
		if(showgoal == true){
			showmissiongoal.color = new Color (showmissiongoal.color.r, showmissiongoal.color.g, showmissiongoal.color.b, showmissiongoal.color.a +0.5f *Time.deltaTime);
		}
		if(showmissiongoal.color.a >= 1){
			showgoal = false;
			showmissiongoal.color = new Color (showmissiongoal.color.r, showmissiongoal.color.g, showmissiongoal.color.b, 0);
		}
	}
}
