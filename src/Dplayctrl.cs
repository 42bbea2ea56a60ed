/*
 * Moves a CharacterController player in FixedUpdate and switches its animator state. Horizontal
 * speed comes from V, jumps happen only while grounded, and gravity is added while airborne. The
 * Q/W/E animations play when the skill component reports that skill ready. Static flags tie it to
 * other scripts: HP.HPf above zero and skill.usingE false gate movement and skills, and ishurt
 * (set by hazards such as movegear) flashes the material toward hurtcolor before it fades back.
 * The key latches filled by Update are consumed and cleared at the end of each FixedUpdate.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Dplayctrl : MonoBehaviour{
	private Vector3 moveDirection = Vector3.zero;
	public float jump = 4;
	public float speed = 6;
	[System.NonSerialized]
	public static bool collisionon = false;
	public Animator anim;
	[System.NonSerialized]
	public static bool ishurt = false;
	public AudioSource jumpaudio;
	private Renderer mainmat;
	/// <summary>
	/// Original material RGB, captured in Start, that the hurt fade returns to.
	/// </summary>
	private float oldcolorR;
	private float oldcolorG;
	private float oldcolorB;
	public Color hurtcolor;
	/// <summary>
	/// Horizontal input used for movement and facing; the "Horizontal" axis only selects the walk
	/// animation.
	/// </summary>
	public float V;
	/// <summary>
	/// One-shot jump request, cleared as soon as a grounded step reads it.
	/// </summary>
	public bool dojump;
	public skill skil;
	private bool keyq;
	private bool keyw;
	private bool keye;
	public void Start () {
	skil = GetComponent<skill>();
	mainmat = GetComponentInChildren<Renderer>();
	oldcolorR = mainmat.material.color.r;
	oldcolorG = mainmat.material.color.g;
	oldcolorB = mainmat.material.color.b;
	}
	
	// A key goes down for one frame, and not every frame has a physics step, so Update keeps it for
	// the next FixedUpdate. While time stands still no step comes and nothing is kept.
	public void Update () {
	if(Time.timeScale > 0)
	{
	keyq = keyq || Input.GetKeyDown(KeyCode.Q);
	keyw = keyw || Input.GetKeyDown(KeyCode.W);
	keye = keye || Input.GetKeyDown(KeyCode.E);
	}
	}
	
	public void FixedUpdate () {
	
	// Movement and skill animations run only while alive and not locked in the E skill.
	if(HP.HPf > 0 && skill.usingE == false)
	{
	// Every step first resets all animator bools, so a state stays on only while something
	// re-selects it each step.
	isidel();
	if (Input.GetAxis("Horizontal") != 0 || V != 0)
		{
		iswalk();
		// Facing follows the sign of V: positive turns to 90 degrees, negative to 270, and zero
		// keeps the last facing.
		if(V >0)
		{
		gameObject.transform.rotation = Quaternion.Euler(0,90,0);
		}
		if(V < 0)
		{
		gameObject.transform.rotation = Quaternion.Euler(0,270,0);
		}
		}
	else
	{
	// Slows airborne drift by 0.01 per step; on the ground this value is replaced below anyway.
	moveDirection.x = Mathf.MoveTowards(moveDirection.x, 0, 0.01f);
	}
	CharacterController controller = GetComponent("CharacterController") as CharacterController;
			if (controller.isGrounded)
			{
				collisionon = false;
			// Grounded steps rebuild velocity from scratch, so y returns to 0; with V = 1 and
			// speed 6 the player moves 6 units per second.
			moveDirection = new Vector3(V,0,0);
			moveDirection *= speed;
				if (Input.GetButton("Jump") || dojump == true)
				{
				dojump = false;
					if(collisionon == false)
					{
					isjump();
					jumpaudio.Play();
					// Launch speed: with jump 4 and the 20 per second squared gravity below, the
					// rise stops after 0.2 seconds.
					moveDirection.y = jump; 
					}	
				}

			}
		else
			{
			moveDirection.y -= 20 * Time.deltaTime;
			}
		// Move takes a displacement, so velocity is scaled by the step time.
		controller.Move(moveDirection * Time.deltaTime);
	
			// A key or a UI button only triggers the animation when skill has set the ready flag
			// after its cooldown refills. Clearing that flag here plays one animation per
			// cooldown.
			if(keyq || skil.isqb == true)
				{
				if(skill.isq == true)
					{
					isq();	
					skill.isq = false;
					}
				}
			if(keyw || skil.iswb == true)
				{
				if(skill.isw == true)
					{
					isw();
					print("isw");
					skill.isw = false;
					}
				}
			if(keye || skil.iseb == true)
				{
				if(skill.ise == true)
					{
					ise();
					print("ise");
					skill.ise = false;
					}
				
				}
				}
	if(ishurt == true)
		{
		// Lerp clamps t to at most 1 and Time.time passes 1 after the first second, so the colour
		// jumps straight to hurtcolor. Clearing ishurt gives one flash per hit.
		mainmat.material.color = Color.Lerp(mainmat.material.color, hurtcolor, Time.time);	
		ishurt = false;
		ishitby();
		}
	if(ishurt == false)
		{
			// Fades back at 0.5 per second per channel and snaps to the original at the limit; for
			// example, red 1.0 returning to 0.2 takes 1.6 seconds.
			if(mainmat.material.color.r > oldcolorR)
				{
				Color color = mainmat.material.color;
				color.r -= 0.5f*Time.deltaTime;
				mainmat.material.color = color;
				}
			if(mainmat.material.color.r <= oldcolorR)
				{
				Color color = mainmat.material.color;
				color.r = oldcolorR;
				mainmat.material.color = color;
				}
			if(mainmat.material.color.g < oldcolorG)
				{
				Color color = mainmat.material.color;
				color.g += 0.5f*Time.deltaTime;
				mainmat.material.color = color;
				}
			if(mainmat.material.color.g >= oldcolorG)
				{
				Color color = mainmat.material.color;
				color.g = oldcolorG;
				mainmat.material.color = color;
				}
			if(mainmat.material.color.b < oldcolorB)
				{
				Color color = mainmat.material.color;
				color.b += 0.5f*Time.deltaTime;
				mainmat.material.color = color;
				}
			if(mainmat.material.color.b >= oldcolorB)
				{
				Color color = mainmat.material.color;
				color.b = oldcolorB;
				mainmat.material.color = color;
				}
		}
	// While E is active the E pose is forced every step and the player faces 180 degrees.
	if(skill.usingE == true)
	{
	ise();
	gameObject.transform.rotation = Quaternion.Euler(0,180,0);
	}
	if(HP.HPf<=0)
	{
	anim.SetBool("death",true);
	}
	// Drop latched presses so one press is used by at most one physics step.
	keyq = keyw = keye = false;
	}
	public void OnCollisionEnter(Collision other)
	{
	print("GG");
	if(other.gameObject.tag == "Collier")
		{
		Debug.Log("coll");
		collisionon = true;
		}
	}
	/// <summary>
	/// Each state helper sets its own bool true and the other five false, so only one animator
	/// state is requested at a time.
	/// </summary>
	public void isidel()
	{
	anim.SetBool("jump",false);
	anim.SetBool("walk",false);
	anim.SetBool("q",false);
	anim.SetBool("w",false);
	anim.SetBool("e",false);
	anim.SetBool("hitby",false);
	}
	public void isjump()
	{
	anim.SetBool("jump",true);
	anim.SetBool("walk",false);
	anim.SetBool("q",false);
	anim.SetBool("w",false);
	anim.SetBool("e",false);
	anim.SetBool("hitby",false);
	}
	public void iswalk()
	{
	anim.SetBool("jump",false);
	anim.SetBool("walk",true);
	anim.SetBool("q",false);
	anim.SetBool("w",false);
	anim.SetBool("e",false);
	anim.SetBool("hitby",false);	
	}
	public void isq()
	{
	anim.SetBool("jump",false);
	anim.SetBool("walk",false);
	anim.SetBool("q",true);
	anim.SetBool("w",false);
	anim.SetBool("e",false);	
	anim.SetBool("hitby",false);
	}
	public void isw()
	{
	anim.SetBool("jump",false);
	anim.SetBool("walk",false);
	anim.SetBool("q",false);
	anim.SetBool("w",true);
	anim.SetBool("e",false);
	anim.SetBool("hitby",false);
	}
	public void ise()
	{
	anim.SetBool("jump",false);
	anim.SetBool("walk",false);
	anim.SetBool("q",false);
	anim.SetBool("w",false);
	anim.SetBool("e",true);	
	anim.SetBool("hitby",false);
	}
	public void ishitby()
	{
	anim.SetBool("jump",false);
	anim.SetBool("walk",false);
	anim.SetBool("q",false);
	anim.SetBool("w",false);
	anim.SetBool("e",false);
	anim.SetBool("hitby",true);
	}
}
