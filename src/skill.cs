/*
 * Runs three skills. Q, W or E keys, or the flags set by the UI methods QB/WB/EB, spawn that
 * skill's prefabs, empty its cooldown fill and tint the particle system. The fill then refills by
 * deltaTime over the cooldown. When it is full, the static isq/isw/ise flags are raised for
 * Dplayctrl to play the animation. FixedUpdate separately drives the BNS animator's jump bools.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class skill : MonoBehaviour{
	public Image skillQ;
	public Image skillW;
	public Image skillE;
	public float skillQCD = 1;
	public float skillWCD = 8;
	public float skillECD = 20;
	private bool skillQhaveused;
	private bool skillWhaveused;
	private bool skillEhaveused;
	public GameObject Q;
	public GameObject Quse;
	public GameObject Qcoll;
	public GameObject W;
	public GameObject E;
	public Transform maintarget;
	public Transform doubleQPos;
	[System.NonSerialized]
	public static bool isq;
	[System.NonSerialized]
	public static bool isw;
	[System.NonSerialized]
	public static bool ise;
	public int Qtotaldamge = 500;
	public int Wtotaldamge = 800;
	public int Etotaldamge = 1800;
	public ParticleSystem main;
	public Color Qcolor;
	public Color Wcolor;
	public Color Ecolor;
	[System.NonSerialized]
	public static float QfillAmount = 1;
	[System.NonSerialized]
	public static float WfillAmount = 1;
	[System.NonSerialized]
	public static float EfillAmount = 1;
	[System.NonSerialized]
	public static GameObject stQcoll;
	[System.NonSerialized]
	public static int scQtotaldamge = 500;
	[System.NonSerialized]
	public static int scWtotaldamge = 800;
	[System.NonSerialized]
	public static int scEtotaldamge = 1800;
	[System.NonSerialized]
	public static bool usingE;
	public Animator BNS;
	public bool haveJ;
	public bool havecoll;
	public bool isDoubleQ;
	public AudioSource Qaudio;
	public Dplayctrl ctrl;
	public void Start () {
	// Statics persist across scene loads, so Start resets fills, damage copies and usingE to their
	// inspector values.
	ctrl = GetComponent<Dplayctrl>();
	QfillAmount = 1;
	WfillAmount = 1;
	EfillAmount = 1;
	scQtotaldamge = Qtotaldamge;
	scWtotaldamge = Wtotaldamge;
	scEtotaldamge = Etotaldamge;
	stQcoll = Qcoll;
	usingE = false;
	}
	/// <summary>
	/// UI button requests; Update clears each after one check, so a press made during cooldown is
	/// dropped, not queued.
	/// </summary>
	public bool isqb;
	public bool iswb;
	public bool iseb;
	public void FixedUpdate () {
	CharacterController controller = GetComponent("CharacterController") as CharacterController;
			if (controller.isGrounded)
			{
				BNS.SetBool("jumpD",true);
				BNS.SetBool("jumpUP",false);
				haveJ = false;
			}
			// haveJ allows one jumpUP per airtime. Landing clears it and sets jumpD; a jump press
			// sets jumpUP once, and jumpD stays false until grounded.
			if(!haveJ)
				{
				if(Input.GetButton("Jump") || ctrl.dojump == true)
					{
					BNS.SetBool("jumpUP",true);
					haveJ = true;
					}
				}
			else
				{
				BNS.SetBool("jumpD",false);
				}
	}
	public void Update () {
	if(skill.usingE == true)
	{
	BNS.SetBool("E",true);
	}
		// While paused, everything below is skipped, so both input and cooldown refills freeze.
		if(pausemenu.pauseEnabled == false)
		{
		skillQ.fillAmount = QfillAmount;
		skillW.fillAmount = WfillAmount;
		skillE.fillAmount = EfillAmount;
		var mainpos = maintarget.transform.position;
		// No new skill can start while E is in use.
		if(usingE == false)
			{
			BNS.SetBool("E",false);
			if (Input.GetKeyDown(KeyCode.Q) || isqb == true)
				{
				if(skillQhaveused == false)
					{
					Qaudio.Play();
					Instantiate(Q,mainpos,maintarget.transform.rotation);
					Instantiate(Quse,mainpos,maintarget.transform.rotation);
					// With isDoubleQ, a second Q and its effect spawn at doubleQPos.
					if(isDoubleQ == true)
						{
						Instantiate(Q,doubleQPos.position,doubleQPos.rotation);
						Instantiate(Quse,doubleQPos.position,doubleQPos.rotation);
						}
					QfillAmount = 0;
					skillQhaveused = true;
					main.startColor = Qcolor;
					}
			isqb = false;
				}
			if (Input.GetKeyDown(KeyCode.W) || iswb == true)
			{
				if(skillWhaveused == false)
				{
				Instantiate(W,mainpos,maintarget.transform.rotation);
				print("W");
				WfillAmount = 0;
				skillWhaveused = true;
				// Lerp's t clamps to 1 once Time.time passes one second, so the colour effectively
				// becomes Wcolor.
				main.startColor = Color.Lerp(main.startColor,Wcolor,Time.time);
				}
			iswb = false;
			}
			if (Input.GetKeyDown(KeyCode.E) || iseb == true)
			{
				if(skillEhaveused == false)
				{
				Instantiate(E,gameObject.transform.position,gameObject.transform.rotation);
				print("E");
				EfillAmount = 0;
				skillEhaveused = true;
				main.startColor = Color.Lerp(main.startColor,Ecolor,Time.time);
				}
				iseb = false;
			}
			}
		if(skillQhaveused == true)
		{
		// Each CD is the cooldown in seconds: 1 refills Q in one second, 8 refills W in eight.
		QfillAmount += ((1/skillQCD)*Time.deltaTime);
		}
		
		if(skillWhaveused == true)
		{
		WfillAmount += ((1/skillWCD)*Time.deltaTime);
		}
		if(skillEhaveused == true)
		{
		EfillAmount += ((1/skillECD)*Time.deltaTime);	
		}
		// A full fill clears the used flag, so the skill can fire again on the next input.
		if(QfillAmount >= 1)
			{
			skillQhaveused = false;
			isq = true;
			}
		if(WfillAmount >= 1)
			{
			skillWhaveused = false;
			isw = true;
			}
		if(EfillAmount >= 1)
			{
			skillEhaveused = false;
			ise = true;
			}
		}
	}
	/// <summary>
	/// Plays the Q animation at once, even during cooldown; the skill itself only fires if Update
	/// finds the cooldown done.
	/// </summary>
	public void QB()
	{
	isqb = true;
	print("qqqqqq");
	ctrl.isq();
	}
	public void WB()
	{
	iswb = true;
	ctrl.isw();
	}
	public void EB()
	{
	iseb = true;
	ctrl.ise();
	}
}
