/*
 * Ends a level when LV1mission.isgoalall is set, or when HP.HPf drops to zero or below on a level
 * with Slevel. It then removes player control, faces the player to 180 degrees on y and plays the
 * win clip once. After delaytime seconds it shows finalpanal and pauses time.
 */
using UnityEngine;
using UnityEngine.UI;
public class missiongoal : MonoBehaviour {
    public Dplayctrl ctrl;
    public skill MSskill;

    public Animator anim;
    public float delaytime = 3;
    public Text e;
    public GameObject finalpanal;
    public bool ispause;

    public AudioClip win;
    public bool iswin;
    public bool Slevel;
    float time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Slevel == true && HP.HPf <= 0)
            LV1mission.isgoalall = true;

        if (LV1mission.isgoalall== true)
        {
            Destroy(ctrl);
            Destroy(MSskill);
            GameObject.FindGameObjectWithTag("Player").transform.rotation = Quaternion.Euler(0, 180, 0f);
            anim.SetBool("e",true);
            // This counts with scaled time, so once timeScale reaches 0 the timer stops advancing.
            time+=1*Time.deltaTime;
            if (iswin==false)
            {
                this.audio.clip = win;
                this.audio.Play();
                iswin = true;
            }
        }
        // Game over only strips control; it does not start the timer.
        if (darkness.isgameover == true)
        {
            Destroy(ctrl);
            Destroy(MSskill);
        }

        if (time>=delaytime)
        {
            finalpanal.SetActive(true);
            if (ispause==false)
            {
                Time.timeScale = 0;
                ispause = true;
            }
        }
    }
}
