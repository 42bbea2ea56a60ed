/*
 * Shows the hint text when the player enters and fades it out over two seconds. Once blockrock
 * sets the static rockbreak flag, it plays the wood animation and destroys block every frame
 * after. Start clears the flag so each load begins unbroken.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class blockcube : MonoBehaviour{
	public Animator wood;
	public GameObject block;
	public Text hint;
	[System.NonSerialized]
	public static bool rockbreak;
	public void Start () {
	rockbreak = false;
	}
	
	public void Update () {
		if(rockbreak == true)
		{
		wood.SetBool("rockbreak",true);
		Destroy(block);
		}
	}
	public void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
		Debug.Log("Hint");
		hint.enabled = true;
		hint.CrossFadeAlpha(0, 2,false);
		}
	}
}
