/*
 * Drifts along its local x at movespeed. While the player stays inside it, HP drains at damge per
 * second; with defaults, half a second costs 50 HP.
 */
using System;
using UnityEngine;
[System.Serializable]
public class movepoison : MonoBehaviour{
public float movespeed = 0.5f;
public float damge = 100;
public void Start () {

}

public void Update () {
                transform.Translate(movespeed * Time.deltaTime,0,0);
}
public void OnTriggerStay(Collider other)
{
	if(other.gameObject.tag == "Player")
		{
		HP.HPf = HP.HPf - damge * Time.deltaTime;
		print("poison!!");
		}
}
}
