/*
 * Empty component: Start and Update do nothing.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Thorns : MonoBehaviour{
	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
