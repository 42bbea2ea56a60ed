/*
 * Bounce pad: when coll enters, plays the jump animation on jumpmush and pushes main upward each
 * physics step until coll is grounded again.
 */
using System;
using UnityEngine;
[System.Serializable]
public class jump : MonoBehaviour{
	public CharacterController coll;
	public Animator jumpmush;
	public GameObject main;
	public float speed = 5.0f;
	private bool isjump;
	public float highlim = 10;
	public float jumphigh;
	public float jumpstrength = 0.3f;
	public float jumpairdecay = 0.009f;
	public float jumpDecay = 0.01f;
	private float startDecay;
	public void Start () {
	startDecay = jumpDecay;
	}
	
	public void FixedUpdate () {
		if(isjump == true)
			{
				if(jumphigh < highlim)
				{
				Vector3 position = main.transform.position;
				// The lift shrinks every step as the decay grows by jumpairdecay. With defaults it
				// is 0.29, then 0.281, and so on, turning downward after about 32 steps.
				position.y += (jumpstrength - jumpDecay);
				main.transform.position = position;
				jumpDecay += jumpairdecay;	
				}
			if(coll.isGrounded == true)
				{
				isjump = false;
				}
			}
	}
	public void OnTriggerEnter(Collider other)
	{
	if(object.Equals(other, coll))
		{
		Debug.Log("jump");
		jumpmush.SetBool("jump",true);
		// Resetting the decay gives every bounce the same starting strength.
		jumpDecay = startDecay;
		isjump = true;
		}
	}
}
