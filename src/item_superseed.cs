/*
 * Gives a one-time HP boost and holds HP.superseed true for Durationtime seconds after the player
 * touches this pickup, with a draining icon in the shared row laid out through HP.eatother,
 * HP.otherunabled and HP.freedslot. OnTriggerEnter counts the pickup, offsets its icon, plays the
 * sound, adds getscore to score.oldscore and sets the static iseat. Update applies the boost,
 * drains the icon, uses up left shifts and tears down on expiry.
 */
using UnityEngine;
using UnityEngine.UI;
public class item_superseed : MonoBehaviour {
    public Image icon;
    public GameObject superIcon;
    bool haveEat;
    float time;
    int havecure;
    public float cure = 2000;
    public float Durationtime = 5;
    public AudioSource eat;
    public static bool iseat;
    public float getscore = 200;
    // Use this for initialization
    void Start () {
        iseat = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (haveEat ==true)
        {
            // This is set every active frame, so HP.superseed stays true until this object's
            // expiry clears it.
            HP.superseed = true;
            superIcon.SetActive(true);
            icon.fillAmount -= 1f / Durationtime * Time.deltaTime;
            time += 1 * Time.deltaTime;
            // havecure makes the boost one-shot: the first active frame adds cure, 2000 by
            // default, to HP.HPf.
            if (havecure == 0)
            {
                HP.HPf += cure;
                havecure = 1;
            }
            if (HP.otherunabled > 0 && HP.eatother > 0)
            {
                if (icon.rectTransform.position.x > HP.freedslot)
                {
                    Debug.Log(icon.rectTransform.position.x);
                    icon.rectTransform.position = new Vector3(icon.rectTransform.position.x - 65, icon.rectTransform.position.y, icon.rectTransform.position.z);
                }
                HP.otherunabled -= 1;
            }
        }
       
       if (time>=Durationtime)
        {
            superIcon.SetActive(false);
            HP.superseed = false;
            HP.eatother -= 1;
            // Recording this icon's x before destruction lets the remaining icons to its right
            // find the gap.
            HP.freedslot = icon.rectTransform.position.x;
            if (HP.eatother == 1)
                HP.otherunabled += 1;
            if (HP.eatother == 2)
                HP.otherunabled += 2;
            if (HP.eatother == 3)
                HP.otherunabled += 3;
            if (HP.eatother == 4)
                HP.otherunabled += 4;
            Destroy(this.gameObject);
        }
    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            Debug.Log("superSeed");
            haveEat = true;
            HP.eatother += 1;
            if (HP.eatother == 2)
            {
                icon.rectTransform.position = new Vector3(icon.rectTransform.position.x + 65, icon.rectTransform.position.y, icon.rectTransform.position.z);
            }
            if (HP.eatother == 3)
            {
                icon.rectTransform.position = new Vector3(icon.rectTransform.position.x + 130, icon.rectTransform.position.y, icon.rectTransform.position.z);
            }
            if (HP.eatother == 4)
            {
                icon.rectTransform.position = new Vector3(icon.rectTransform.position.x + 195, icon.rectTransform.position.y, icon.rectTransform.position.z);
            }
            if (HP.eatother == 5)
            {
                icon.rectTransform.position = new Vector3(icon.rectTransform.position.x + 260, icon.rectTransform.position.y, icon.rectTransform.position.z);
            }
            // iseat is static and stays true after this pickup, and staritemiseat polls it to hide
            // its own renderer.
            iseat = true;
            eat.Play();
            this.gameObject.collider.enabled = false;
            score.oldscore += getscore;
        }
    }
}
