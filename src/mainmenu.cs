/*
 * Drives the title screen. A full-screen RawImage overlay fades out when enter is set, then fades
 * back in after the start button and loads scene index 1. The other buttons toggle panels, quit or
 * delete all PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class mainmenu : MonoBehaviour {
    public RawImage turn;
    bool isstart;
    public bool enter;
    public float blackspeed = 1;
    public GameObject opions;
    public GameObject about;
    public AudioSource OPBG;
    // Use this for initialization
    void Start () {

        // Starting opaque lets the enter fade reveal the menu.
        turn.color  = new Color(turn.color.r, turn.color.g, turn.color.b, 1f);
        opions.SetActive(false);
        OPBG.Play();
    }
	
	// Update is called once per frame
	void Update () {

        // Forcing timeScale to 1 each frame keeps the fades moving even if a previous scene left
        // time paused, since timeScale survives scene loads.
        Time.timeScale = 1;
        if (enter == true)
        {
            
            turn.enabled=true;
            turn.color = new Color(turn.color.r, turn.color.g, turn.color.b, turn.color.a - blackspeed * Time.deltaTime);
               
        if(turn.color.a<=0)
            {
                enter = false;
                turn.color = new Color(turn.color.r, turn.color.g, turn.color.b, 0);
                turn.enabled = false;
            }
        }

        if(isstart==true)
        {
            // Clearing enter stops the fade-out from fighting this fade-in; with blackspeed 1, the
            // overlay goes from clear to opaque in one second.
            enter = false;
            turn.enabled = true;
            turn.color = new Color(turn.color.r, turn.color.g, turn.color.b, turn.color.a + blackspeed * Time.deltaTime);
            
            if (turn.color.a >= 1)
            {
 
                    Application.LoadLevel(1);
            }

        }
    }
    public void StartButton()
    {

        isstart = true;
    }
    public void OpionsButton()
    {
        opions.SetActive(true);
    }
    public void aboutButton()
    {
        about.SetActive(true);
    }
    public void QuitButton()
    {
        Application.Quit();
    }
    public void opionBackmain()
    {
        opions.SetActive(false);
    }
    public void aboutBackmain()
    {
        about.SetActive(false);
    }
    public void deletedata()
    {
        PlayerPrefs.DeleteAll();
    }
}
