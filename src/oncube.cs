/*
 * Parents the player to cube while it is inside the trigger, so the player rides along when cube
 * moves. On exit it returns the player to the top of the hierarchy, logging each change.
 */
using System;
using UnityEngine;
[System.Serializable]
public class oncube : MonoBehaviour{
public GameObject cube;
public void Start () {

}

public void Update () {

}

public void OnTriggerEnter(Collider other)
{
 Debug.Log("on");
 if(other.gameObject.tag == "Player")
	{
	other.transform.parent = cube.transform;
	print("將"+other.gameObject.name+"階層設為"+transform.name+"子階層");
	}
}
public void OnTriggerExit(Collider other)
{
Debug.Log("exit");
 if(other.gameObject.tag == "Player")
	{
	other.transform.parent = null;
	print("將"+other.gameObject.name+"階層設為最上層");
	}
}
}
