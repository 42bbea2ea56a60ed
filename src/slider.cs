/*
 * Copies the attached UI Slider's value into the music volume every frame and logs it.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class slider : MonoBehaviour{
	private Slider bar;
	public AudioSource music;
	private float value1;
	public void Start () {
	bar =GetComponent<Slider>();
	}
	
	public void Update () {
	value1 = bar.value;
	music.volume = value1;
	print(music.volume);
	}
}
