/*
 * Shortens skill cooldowns and holds TVOC.timeseed true for Durationtime seconds after the player
 * touches this pickup, with a draining icon in the shared row kept in HP.eatother, HP.otherunabled
 * and HP.freedslot. OnTriggerEnter counts the pickup, offsets the icon, plays the sound, adds
 * getscore to score.oldscore and sets the static iseat. Update applies the cooldown change once,
 * drains the icon, uses up left shifts and cleans up on expiry.
 */
using UnityEngine;
using UnityEngine.UI;
public class item_timefruit : MonoBehaviour {
    public Image icon;
    public GameObject TimeIcon;
    bool haveEat;
    float time;
    int haveCD;
    public float lowerCD = 0.4f;
    public float Durationtime = 15;
    public AudioSource eat;
    public static bool iseat;
    public int getscore = 200;
    // Use this for initialization
    void Start () {
        iseat = false;
    }
	
	// Update is called once per frame
	void Update () {

        if (haveEat == true)
        {
            TVOC.timeseed = true;
            TimeIcon.SetActive(true);
            // With the default of 15 seconds, a full icon loses about 0.067 per second.
            icon.fillAmount -= 1f / Durationtime * Time.deltaTime;
            time += 1 * Time.deltaTime;
            // haveCD guards a one-shot change: each skill fill amount grows by lowerCD, 0.4 by
            // default, on the first active frame only.
            if (haveCD == 0)
            {
                skill.QfillAmount += lowerCD;
                skill.WfillAmount += lowerCD;
                skill.EfillAmount += lowerCD;
                haveCD = 1;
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
        
       if (time>= Durationtime)
        {
            TimeIcon.SetActive(false);
            TVOC.timeseed = false;
            HP.eatother -= 1;
            HP.freedslot = icon.rectTransform.position.x;
            // Hands one left shift to each remaining pickup so the icons right of this one move down one slot.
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
            Debug.Log("TimeSeed");
            haveEat = true;
            HP.eatother += 1;
            // The nth active pickup sits 65 times (n - 1) units right of the base, so the fourth
            // moves 195.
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
            // The static iseat stays true once set, and timeitemiseat polls it to hide its own
            // renderer.
            iseat = true;
            eat.Play();
            this.gameObject.collider.enabled = false;
            score.oldscore += getscore;
        }
    }
}
