/*
 * Runs a timed pickup. Once the player touches it, it shows a status icon in a shared row and
 * drains that icon for Durationtime seconds, then destroys itself. The row layout lives in statics
 * on HP: eatother counts active pickups, freedslot holds the x of the icon that just expired, and
 * otherunabled holds pending left shifts. Start copies this instance's cure into the static sccure
 * and clears the static recover flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class item_recover : MonoBehaviour {

    public Image icon;
    public GameObject recoverIcon;
    public  static bool recover;
    bool haveEat;
    float time;
    public float Durationtime =20f;
    public int cure =100;
    public GameObject cildGameobject;
    static public int sccure =1000;
    public AudioSource audios;
    // Use this for initialization
    void Start () {
        recover = false;
        sccure = cure;
    }
	
	// Update is called once per frame
	void Update () {
        if (haveEat==true)
        {
            recoverIcon.SetActive(true);
            // A full icon empties in Durationtime seconds; with 20 it loses 0.05 per second.
            icon.fillAmount -=1f/Durationtime*Time.deltaTime;
            time += 1 * Time.deltaTime;

            if(HP.otherunabled>0 && HP.eatother>0)
            {
                // Icons left of the freed slot stay where they are and only use up the shift.
                if(icon.rectTransform.position.x > HP.freedslot)
                { 
                    icon.rectTransform.position = new Vector3(icon.rectTransform.position.x - 65, icon.rectTransform.position.y, icon.rectTransform.position.z);
                }
                HP.otherunabled -= 1;
            }
        }
       // time only grows while haveEat is set, so this branch waits for a pickup.
       if (time>=Durationtime)
        {
            recoverIcon.SetActive(false);
            HP.eatother -= 1;
            HP.freedslot = icon.rectTransform.position.x;
            recover = false;
            // Handing out as many shifts as pickups remain lets every still active icon right of
            // this one move one 65 unit slot left.
            if (HP.eatother == 1)
                HP.otherunabled+= 1;
            if (HP.eatother == 2)
                HP.otherunabled += 2;
            if (HP.eatother == 3)
                HP.otherunabled += 3;
            if (HP.eatother == 4)
                HP.otherunabled += 4;

            // After this frame the object is gone, so only the remaining pickups use up the shifts
            // just handed out.
            Destroy( this.gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        
        if (other.tag == "Player")
        {
            Debug.Log("recover");
            recover = true;
            haveEat = true;

            HP.eatother += 1;
            // The slot offset is 65 units times (eatother - 1), so the third active pickup moves
            // 130 right of its base position.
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
            this.audio.Play();
            // Disabling the collider keeps a second touch from counting this pickup twice in
            // eatother.
            this.gameObject.collider.enabled = false;
            cildGameobject.SetActive(false);
        }
    }
}
