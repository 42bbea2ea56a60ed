/*
 * Moves this object to main's position every frame, leaving its rotation unchanged.
 */
using System;
using UnityEngine;
[System.Serializable]
public class targetmain : MonoBehaviour{
	public Transform main;
	public void Start () {
	
	}
	
	public void Update () {
	gameObject.transform.position = main.transform.position;
	}
}
