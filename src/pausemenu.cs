/*
 * Runs the in-game pause menu and scene transitions. Escape or a button toggles pause by setting
 * Time.timeScale. A black overlay fades in on start and fades out before a scene loads, and button
 * handlers cover restart, next level, main menu and options.
 */
using System;
using UnityEngine;

[Serializable]
public class pausemenu : MonoBehaviour
{
	public UnityEngine.UI.Text pause;
	/// <summary>
	/// Static, so the pause state is held per class rather than per instance.
	/// </summary>
	[NonSerialized]
	public static bool pauseEnabled;
	[NonSerialized] 
	bool openmenu;
	public GameObject menu;
	public AudioSource click;
	[NonSerialized]
	bool isrestart;  
	[NonSerialized]
	float dtime;
	public GameObject opionpanal;
	public int levels =1;
	public UnityEngine.UI.Image black;
	public bool isblack;
	public bool iswhite;
	public float blackspeed=1;
	[NonSerialized]
	int level;
	public bool pauseB=false;
	public virtual void Start()
	{
		pauseEnabled = false;
		openmenu = false;
		Time.timeScale = 1;
		menu.SetActive(false);
		pauseEnabled = false;
		iswhite = true;
		Color color = black.color;
		color.a = 1;
		black.color = color;
		// Stores the current scene index so that restart reloads this same scene.
		levels = Application.loadedLevel;
	}
	
	public virtual void Update()
	{
		
		if (iswhite == true)
		{
			black.enabled=true;
			Color color = black.color;
			color.a = black.color.a - blackspeed*Time.deltaTime;
			black.color = color;
			if (!(black.color.a > 0))
			{
				iswhite = false;
				Color color2 = black.color;
				color2.a = 0;
				black.color = color2;
				black.enabled=false;
			}
		}
		if (isblack == true)
		{
			// Stops the fade-in, which would otherwise cancel this fade-out frame by frame.
			iswhite=false;
			black.enabled=true;
			Color color = black.color;
			color.a = black.color.a + blackspeed*Time.deltaTime;
			black.color = color;
			if (!(black.color.a < 1))
			{
				Application.LoadLevel(levels);
				isblack = false;
			}
		}
		// The flag is not cleared here, so LoadLevel runs each frame until the scene switches.
		if (isrestart == true)
		{
			pauseEnabled = false;
			pause.enabled = false;
			openmenu = false;
			menu.SetActive(false);
			Application.LoadLevel(levels);
			Time.timeScale = 1;
		}
		// && binds tighter than ||, so the on-screen button toggles pause even during game over.
		if (Input.GetKeyDown("escape") && !darkness.isgameover || pauseB == true)
		{
			pauseB=false;
			
			if (pauseEnabled == true)
			{
				Debug.Log("restart");
				pauseEnabled = false;
				Time.timeScale = 1;
				pause.enabled = false;
				openmenu = false;
				menu.SetActive(false);
				opionpanal.SetActive(false);
				click.Play();
			}
			else if (!(pauseEnabled))
			{
				Debug.Log("pause");
				pauseEnabled = true;
				// A timeScale of zero halts code driven by deltaTime, which is why nextlevel and
				// mainmenu restore it before fading.
				Time.timeScale = 0;
				pause.enabled = true;
				openmenu = true;
				menu.SetActive(true);
				click.Play();
			}
		}
	}
	
	public virtual void resume()
	{
		Debug.Log("restart");
		pauseEnabled = false;
		Time.timeScale = 1;
		pause.enabled = false;
		openmenu = false;
		menu.SetActive(false);
		opionpanal.SetActive(false);
	}
	
	public virtual void restart()
	{
		click.Play();
		// The reset and reload happen in the next Update, not here.
		isrestart = true;
	}
	
	public virtual void nextlevel()
	{
		click.Play();
		// Scene index 1 loads once the fade-out completes.
		levels = 1;
		isblack = true;
		Time.timeScale = 1;
	}
	
	public virtual void mainmenu()
	{
		click.Play();
		levels = 0;
		isblack = true;
		Time.timeScale = 1;
		
	}
	
	public virtual void fastpath()
	{
		Debug.Log("fastpath");
		pauseEnabled = false;
		Time.timeScale = 1;
		pause.enabled = false;
		openmenu = false;
		menu.SetActive(false);
		opionpanal.SetActive(false);
		// Marks every level-one goal as done, which score treats as finishing the level.
		LV1mission.isgoal1 =true;
		LV1mission.isgoal2 =true;
		LV1mission.isgoalall=true;
	}
	
	public virtual void openopion()
	{
		opionpanal.SetActive(true);
	}
	
	public virtual void backopion()
	{
		opionpanal.SetActive(false);
	}
	
	public virtual void pauseButton()
	{
		// The next Update consumes this flag and toggles pause the same way Escape does.
		pauseB = true;
	}
	
	public pausemenu()
	{
		levels = 1;
		blackspeed = 1f;
	}
}
