/*
 * Spins a gear about its down axis every frame. If canmove is set, it also slides along world x
 * and reverses at range from oldpos. When the player enters it, it subtracts damge from HP.HPf and
 * sets Dplayctrl.ishurt so the player flashes.
 */
using System;
using UnityEngine;
[System.Serializable]
public class movegear : MonoBehaviour{
public bool canmove = true;
public float range = 20;
public float movespeed = 2.0f;
public float RotateSpeed = 2.0f;
public Transform oldpos;
private bool goright  = true;
public int damge = 500;
public void Start () {

}

public void Update () {
		transform.Rotate(Vector3.down * RotateSpeed * Time.deltaTime);
		if(canmove == true)
		{
        if (Vector3.Distance(gameObject.transform.position, oldpos.position) >= range)
		{
        if(goright == true)
			{
				goright = false;
			}
		else
			{
				goright = true;
			} 
		}
        if (goright == true)
			{
				Vector3 position = transform.position;
				// Changes world x directly, so the spin does not affect the path, unlike
				// movecube's local Translate.
				position.x = transform.position.x + movespeed * Time.deltaTime;
				transform.position = position;
			}
		if(goright == false)
			{
                Vector3 position = transform.position;
                position.x = transform.position.x - movespeed * Time.deltaTime;
                transform.position = position;
			}
		}
		
		

}
public void OnTriggerEnter(Collider other)
{
if(other.gameObject.tag == "Player")
	{
	// Damage is applied once per entry; staying inside does not drain more.
	HP.HPf = HP.HPf - damge;
	Dplayctrl.ishurt = true;
	print ("collgear");
	}
}
}
