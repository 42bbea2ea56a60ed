/*
 * During play, animates the shown score toward score.oldscore. Once LV1mission.isgoalall is set,
 * it shows the final score with a time bonus, lights one to three stars by threshold, and stores a
 * new best in PlayerPrefs for each scene index.
 */
using System;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
	[NonSerialized]
	public static float oldscore ;
	public UnityEngine.UI.Text scoretext;
	public int h;
	float scoref;
	public float plusspeed =400;
	public int lastbestscore;
	public GameObject newhigh;
	public GameObject fastpath;
	public int levels = 1;
	public UnityEngine.UI.Text finalscore;
	public UnityEngine.UI.Text lastscore;
	public UnityEngine.UI.Image star1;
	public UnityEngine.UI.Image star2;
	public UnityEngine.UI.Image star3;
	public int reach1star =1000;
	public int reach2star =2000;
	public int reach3star =3000;
	public bool haveload;
	public specialTimer specialTimer;
	public virtual void Start()
	{
		oldscore = 0;
		levels = Application.loadedLevel;
		
	}
	
	public virtual void Update()
	{
		
		if (!LV1mission.isgoalall)
		{
			// Shows h from the previous frame, because h is updated after this line.
			scoretext.text = "score:" + this.h;
			this.h = Mathf.FloorToInt(this.scoref);
			if (!(this.scoref >= score.oldscore))
			{
				// The rate is plusspeed plus the remaining gap: with scoref 0, a target of 600 and
				// speed 400, it climbs at 1000 per second.
				this.scoref += (this.plusspeed + (score.oldscore - this.scoref)) * Time.deltaTime;
			}
			if (!(this.scoref < score.oldscore))
			{
				// Snaps to the target so the last step's overshoot is dropped.
				this.scoref = score.oldscore;
			}
		}
		if (LV1mission.isgoalall == true)
		{
			if(!haveload)
			{
				Debug.Log("before plus "+this.h);
				
				// The final score adds the timer bonus to the target itself, not to the animated
				// scoref.
				this.h = (int)(score.oldscore + specialTimer.timescore);
				
				Debug.Log("after plus "+this.h);

				Debug.Log("ST"+specialTimer.timescore);
				finalscore.enabled = true;
				finalscore.text="score :" + this.h;
				// The key has the form LV2bestscore; GetInt returns 0 when no best is stored.
				lastbestscore = PlayerPrefs.GetInt("LV" + this.levels + "bestscore");
				lastscore.enabled=true;
				lastscore.text = "Best score :" + lastbestscore;
				
				// Makes the final score display and the best-score lookup happen only once.
				haveload = true;
			}
			
			// Exactly one tier matches h; for example, h of 2500 fades stars one and two in at 1
			// alpha per second and hides the third.
			if (this.h >= this.reach3star)
			{
				Color color1 = this.star1.color;
				color1.a = this.star1.color.a + 1 * Time.deltaTime;
				this.star1.color = color1;
				Color color2 = this.star2.color;
				color2.a = this.star2.color.a + 1 * Time.deltaTime;
				this.star2.color = color2;
				Color color3 = this.star3.color;
				color3.a = this.star3.color.a + 1 * Time.deltaTime;
				this.star3.color = color3;
				Debug.Log("star3");
			}
			if (this.h >= this.reach2star && this.h < this.reach3star)
			{
				Color color1 = this.star1.color;
				color1.a = this.star1.color.a + 1 * Time.deltaTime;
				this.star1.color = color1;
				Color color2 = this.star2.color;
				color2.a = this.star2.color.a + 1 * Time.deltaTime;
				this.star2.color = color2;
				Color color3 = this.star3.color;
				color3.a = 0;
				this.star3.color = color3;
				Debug.Log("star2");
			}
			if (this.h >= this.reach1star && this.h < this.reach2star)
			{
				Color color1 = this.star1.color;
				color1.a = this.star1.color.a + 1 * Time.deltaTime;
				this.star1.color = color1;
				Color color2 = this.star2.color;
				color2.a = 0;
				this.star2.color = color2;
				Color color3 = this.star3.color;
				color3.a = 0;
				this.star3.color = color3;
				Debug.Log("star1");
			}
			if (this.h < this.reach1star)
			{
				Color color1 = this.star1.color;
				color1.a = 0;
				this.star1.color = color1;
				Color color2 = this.star2.color;
				color2.a = 0;
				this.star2.color = color2;
				Color color3 = this.star3.color;
				color3.a = 0;
				this.star3.color = color3;
				Debug.Log("star0");
			}
			fastpath.SetActive(false);
			Debug.Log("lastbestscore = " + lastbestscore);
			// Compares against the best value read at finish, so a higher h is saved and newhigh
			// is shown.
			if (this.h > lastbestscore)
			{
				PlayerPrefs.SetInt("LV" + this.levels + "bestscore", this.h);
				Debug.Log(PlayerPrefs.GetInt("LV" + this.levels + "bestscore"));
				Debug.Log("newbestscore and saved");
				newhigh.SetActive(true);
			}
		}
	}
}
