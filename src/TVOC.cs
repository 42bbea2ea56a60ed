/*
 * Drives a TVOC meter held in a static value. Every frame it refreshes the percent text and the
 * bar fill. While timeseed is false, it also raises the value and keeps it between 0 and maxTVOC.
 */
using UnityEngine;
using UnityEngine.UI;

public class TVOC : MonoBehaviour {

	static public float nowTVOC=50;
	static public int shownowTVOC=50;
	public Image TVOCbar;
	public Text TVOCtext;
	public float maxTVOC =100;
	public float plusspeed =0.03f;
	static public bool timeseed;
	public float startTVOC =20;
	// Use this for initialization
	void Start () {
		nowTVOC =startTVOC;
		timeseed = false;
	}
	
	// Update is called once per frame
	void Update () {
		TVOCtext.text = shownowTVOC +"%";
		shownowTVOC = Mathf.FloorToInt(nowTVOC);
		TVOCbar.fillAmount = (nowTVOC / 100);

		if(timeseed ==false){
			// With the defaults this is 0.3 per second.
			nowTVOC += (plusspeed * 10) * Time.deltaTime;
			TVOCbar.fillAmount = (nowTVOC / 100) + (plusspeed * Time.deltaTime);
			shownowTVOC = Mathf.FloorToInt(nowTVOC);

			if(nowTVOC >=maxTVOC  ){
				nowTVOC = maxTVOC;
			}
			if(nowTVOC <=0){
				nowTVOC = 0;
			}
		}
	}
}
