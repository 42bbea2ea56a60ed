/*
 * When the assigned CharacterController enters, plays the eat sound, subtracts damge from HP.HPf
 * and destroys this object, so each fruit hurts only once.
 */
using System;
using UnityEngine;
[System.Serializable]
public class stenchfruit : MonoBehaviour{
public CharacterController coll;
public float damge = 1000;
public AudioSource eat;
public void Start () {

}

public void Update () {

}
public void OnTriggerEnter(Collider other)
{
if(object.Equals(other, coll))
	{
	eat.Play();
	Debug.Log("stenchfruit");
	HP.HPf = HP.HPf - damge;
	Destroy(gameObject);
	}
	

}
}
