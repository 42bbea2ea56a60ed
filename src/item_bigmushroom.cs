/*
 * Runs a timed growth power-up. On Player contact it hides itself, counts itself in HP.eatother
 * and offsets its icon 65 units for each mushroom already active. While active it drains the icon
 * fill and grows the player transform until x reaches 1.266 times bigscale. After Durationtime
 * seconds it resets the scale to 1.266, stores its icon x in HP.freedslot, adds pending shifts to
 * HP.otherunabled and destroys itself. The remaining mushrooms use those shifts to close the gap.
 */
using UnityEngine;
using UnityEngine.UI;





[System.Serializable]
public class item_bigmushroom : MonoBehaviour {
	public UnityEngine.UI.Image icon;
	public GameObject BmushIcon;
	public Transform maintrans;
	private bool haveEat;
	private bool bigger;
	private float time;
	public int Durationtime = 5;
	public float bigscale = 1.5f;
	
	
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if(haveEat == true){
		BmushIcon.SetActive(true);
		// fillAmount drops by 1/Durationtime per second; with 5 seconds it drops 0.2 per second.
		icon.fillAmount -= 1.0f / Durationtime * Time.deltaTime;
		time +=1*Time.deltaTime;	
			// When an icon to its left expires, this icon slides one 65-unit slot left.
			if( HP.otherunabled > 0 && HP.eatother > 0){
			if(icon.rectTransform.position.x > HP.freedslot){
			icon.rectTransform.position = new Vector3(icon.rectTransform.position.x -65, icon.rectTransform.position.y, icon.rectTransform.position.z);
			}
			HP.otherunabled -= 1;
			}
			if(bigger == true){
			// Each axis grows by bigscale/2 per second. With bigscale 1.5, x goes from 1.266 to
			// 1.899 in about 0.84 seconds.
			maintrans.transform.localScale = new Vector3(maintrans.transform.localScale.x + bigscale/2 * Time.deltaTime, maintrans.transform.localScale.y, maintrans.transform.localScale.z); //1.266~bigscale
			maintrans.transform.localScale = new Vector3(maintrans.transform.localScale.x, maintrans.transform.localScale.y + bigscale/2 * Time.deltaTime, maintrans.transform.localScale.z);
			maintrans.transform.localScale = new Vector3(maintrans.transform.localScale.x, maintrans.transform.localScale.y, maintrans.transform.localScale.z + bigscale/2 * Time.deltaTime);
			}
			if(maintrans.transform.localScale.x >= 1.266f *bigscale){
				bigger = false;
			}
			
		}
		if(time >= Durationtime){
			
	    BmushIcon.SetActive(false);
		HP.eatother -= 1;			
		HP.freedslot = icon.rectTransform.position.x;
		// Scale is reset to a fixed 1.266, not to the scale it had before eating.
		maintrans.transform.localScale = new Vector3(1.266f,1.266f,1.266f);
		// Each remaining mushroom gets one shift, which moves it one slot left if it stands right of
		// this one; with 2 still active, otherunabled goes up by 2.
		if(HP.eatother == 1){
				
			HP.otherunabled += 1;
				
			}
		if(HP.eatother == 2){
				
			HP.otherunabled +=2;
				
			}
		if(HP.eatother == 3){
				
			HP.otherunabled +=3;
				
			}
		if(HP.eatother == 4){
				
			HP.otherunabled +=4;
				
			}
        Destroy(this.gameObject);
		
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.tag == "Player"){
		Debug.Log("BiG!");
		bigger = true;
		haveEat = true;	
		HP.eatother +=1;
		// The third active mushroom has two before it, so its icon moves 130 units right.
		if(HP.eatother ==2){
			icon.rectTransform.position = new Vector3(icon.rectTransform.position.x +65, icon.rectTransform.position.y, icon.rectTransform.position.z);
		}
		if(HP.eatother ==3){
			icon.rectTransform.position = new Vector3(icon.rectTransform.position.x +130, icon.rectTransform.position.y, icon.rectTransform.position.z);
		}
		if(HP.eatother ==4){
			icon.rectTransform.position = new Vector3(icon.rectTransform.position.x +195, icon.rectTransform.position.y, icon.rectTransform.position.z);
		}
		if(HP.eatother ==5){
			icon.rectTransform.position = new Vector3(icon.rectTransform.position.x +260, icon.rectTransform.position.y, icon.rectTransform.position.z);
		}
		this.gameObject.renderer.enabled = false;
		this.gameObject.collider.enabled = false;
		
		}
	}
}
