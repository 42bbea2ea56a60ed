using System;
using UnityEngine;
[System.Serializable]
public class oncube : MonoBehaviour{
public GameObject cube;
public void Start () {

}

public void Update () {

}

public void OnTriggerEnter(Collider aaa)
{
 Debug.Log("on");
 if(aaa.gameObject.tag == "Player")
	{
	// Parenting the player to the cube makes the platform carry it.
	aaa.transform.parent = cube.transform;
	print("將"+aaa.gameObject.name+"階層設為"+transform.name+"子階層");
	}
}
public void OnTriggerExit(Collider aaa)
{
Debug.Log("exit");
 if(aaa.gameObject.tag == "Player")
	{
	// On exit the player goes back to the scene root.
	aaa.transform.parent = null;
	print("將"+aaa.gameObject.name+"階層設為最上層");
	}
}
}
