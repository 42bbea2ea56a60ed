/*
 * Shrinks the player model for Durationtime seconds after the player touches this pickup, with a
 * draining status icon in the shared row tracked by HP.eatother, HP.otherunabled and HP.freedslot.
 * OnTriggerEnter counts the pickup, offsets the icon by its slot, hides the pickup and arms
 * smaller. Update scales maintrans once, drains the icon and uses up left shifts. On expiry it
 * restores the scale, frees the slot and destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
public class item_smallmushroom : MonoBehaviour {
    public Image icon;
    public GameObject SmushIcon;
    public Transform maintrans;
    bool haveEat;
    bool smaller;
    float time;
    public int Durationtime = 5;
    public float smallscale = 0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (haveEat ==true)
        {
            SmushIcon.SetActive(true);
            // Durationtime is an int, but 1f keeps this a float division: with 5 the icon loses
            // 0.2 per second.
            icon.fillAmount -= 1f / Durationtime * Time.deltaTime;
            time += 1 * Time.deltaTime;
            if (HP.otherunabled > 0 && HP.eatother > 0)
            {
                if (icon.rectTransform.position.x > HP.freedslot)
                {
                    icon.rectTransform.position = new Vector3(icon.rectTransform.position.x - 65, icon.rectTransform.position.y, icon.rectTransform.position.z);
                }
                HP.otherunabled -= 1;
            }
            // smaller is a one-shot, so the scale multiplies once: 1.266 with smallscale 0.5
            // becomes 0.633.
            if (smaller == true)
            {
                maintrans.transform.localScale = new Vector3(maintrans.transform.localScale.x * smallscale, maintrans.transform.localScale.y * smallscale, maintrans.transform.localScale.z * smallscale);
                smaller = false;
            }
            // Once the scale is at or below 1.266 times smallscale, the flag stays cleared, so no
            // further shrink is applied.
            if (maintrans.transform.localScale.x<=1.266f*smallscale)
                smaller = false;
        }
        if (time >= Durationtime)
        {
            SmushIcon.SetActive(false);
            HP.eatother -= 1;
            HP.freedslot = icon.rectTransform.position.x;
            // Restores a fixed uniform 1.266 rather than whatever scale was held before the
            // pickup.
            maintrans.transform.localScale = new Vector3(1.266f,1.266f,1.266f);
            // Grants one left shift per remaining pickup so the icons right of this one move down one slot.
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
            Debug.Log("small!");
            smaller = true;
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
            // Hiding the renderer instead of destroying the object keeps this script running the
            // timer until expiry.
            this.gameObject.renderer.enabled = false;
            this.gameObject.collider.enabled = false;
        }
    }
}
