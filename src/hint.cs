/*
 * Shows a label when the player enters, optionally replacing its text, then fades it to
 * transparent over disapperTime seconds.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class hint : MonoBehaviour{
	public Text j;
	public string hinttext = String.Empty;
	public float disapperTime = 2;
	public bool repeat;
	public void Start () {
	
	}
	
	public void Update () {
	
	}
	public void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
		Debug.Log("Hint");
		
			// With an empty hinttext, the label keeps whatever text it already has.
			if(!String.IsNullOrEmpty(hinttext))
				{
				Debug.Log("null");
				j.text = hinttext;
				}
			else
				{
				Debug.Log("some");
				}
			// Restores full alpha at once so a label that has already faded can show again;
			// without repeat it stays at alpha 0 after the first fade.
			if(repeat == true)
			{
			j.CrossFadeAlpha(1,0,false);
			}
		j.enabled = true;
		j.CrossFadeAlpha(0,disapperTime,false);
		}
	}
}
