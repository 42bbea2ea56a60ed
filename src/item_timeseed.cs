/*
 * Holds TVOC.timeseed true for Durationtime seconds after the player touches this pickup, while
 * its icon drains in the shared row kept through HP.eatother, HP.otherunabled and HP.freedslot.
 * OnTriggerEnter counts it, offsets the icon and hides the pickup. Update drains the icon and uses
 * up left shifts. On expiry it clears the flag, frees the slot and destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
public class item_timeseed : MonoBehaviour {
    public Image icon;
    public GameObject TimeIcon;
    bool haveEat;
    float time;
    public float Durationtime = 15;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (haveEat ==true)
        {
            TVOC.timeseed = true;
            TimeIcon.SetActive(true);
            icon.fillAmount -= 1f / Durationtime * Time.deltaTime;
            time += 1 * Time.deltaTime;

            // Each frame uses up at most one pending shift per icon, so the shifts from one expiry
            // are spread across the Updates of the remaining icons.
            if (HP.otherunabled > 0 && HP.eatother > 0)
            {
                if (icon.rectTransform.position.x > HP.freedslot)
                {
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
            // The freed x must be stored before Destroy so that icons to the right can compare
            // against it on later frames.
            HP.freedslot = icon.rectTransform.position.x;
            // One left shift per remaining pickup moves the icons right of this one down one slot.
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
            // The offset grows by 65 for each earlier active pickup, so the second sits 65 right
            // of the base.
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
            // The pickup is hidden rather than destroyed, since this script must keep ticking its
            // timer.
            this.gameObject.renderer.enabled = false;
            this.gameObject.collider.enabled = false;
        }
    }
}
