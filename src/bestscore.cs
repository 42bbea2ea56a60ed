/*
 * Reads a level's stored best score from PlayerPrefs, shows it, and lights up to three star images
 * by comparing it with the thresholds. The previous level's best score decides whether the lock
 * object is hidden.
 */
using UnityEngine;
using UnityEngine.UI;



[System.Serializable]
public class bestscore : MonoBehaviour {
	public int score = 11;
	public int lastLVscore ;
	public int level = 1;
	public Text showscore;
	public Image star1;
	public Image star2 ;
	public Image star3 ;
	public int reach1star = 1000;
	public int reach2star= 2000;
	public int reach3star= 3000;
	public GameObject lockM;
	 public bool dontlock;
	public virtual void  Start (){
		// A missing key reads as 0, so an unplayed level shows 0 and no stars.
		score = PlayerPrefs.GetInt("LV" + level +"bestscore");//次一關卡
		lastLVscore = PlayerPrefs.GetInt("LV" + (level-1) +"bestscore");//上一關卡

		// The lock hides once the previous level has any positive best score, or when dontlock is
		// set; for level 1 this reads the key LV0bestscore.
		if( lastLVscore >0 || dontlock==true){
		lockM.SetActive(false);}
		
		Debug.Log("LV" + level +"bestscore = " + score);
        
		showscore.text = score + "";
        Debug.Log(score);
		
		// With ascending thresholds the four ranges are disjoint, so one branch runs: 2500 with
		// the defaults lights two stars and dims the third to 0.2 alpha.
		if(score >= reach3star){
	
		star1.color = new Color(star1.color.r, star1.color.g, star1.color.b, 1);
		star2.color = new Color(star2.color.r, star2.color.g, star2.color.b, 1);
		star3.color = new Color(star3.color.r, star3.color.g, star3.color.b, 1);
		Debug.Log("star3");
		
		}
		if( score >= reach2star && score < reach3star){
		star1.color = new Color(star1.color.r, star1.color.g, star1.color.b, 1);
		star2.color = new Color(star2.color.r, star2.color.g, star2.color.b, 1);
		star3.color = new Color(star3.color.r, star3.color.g, star3.color.b, 0.2f);
		Debug.Log("star2");
		}
		
		
		if( score >= reach1star && score < reach2star){
		star1.color = new Color(star1.color.r, star1.color.g, star1.color.b, 1);
		star2.color = new Color(star2.color.r, star2.color.g, star2.color.b, 0.2f);
		star3.color = new Color(star3.color.r, star3.color.g, star3.color.b, 0.2f);
		Debug.Log("star1");
		}
		
		if( score < reach1star ){
		star1.color = new Color(star1.color.r, star1.color.g, star1.color.b, 0.2f);
		star2.color = new Color(star2.color.r, star2.color.g, star2.color.b, 0.2f);
		star3.color = new Color(star3.color.r, star3.color.g, star3.color.b, 0.2f);
		Debug.Log("star0");
		
		}
	}
	
	public virtual void  Update (){
	}
}
