/*
 * Pickup: when an object tagged Player enters its trigger, it adds one to LV1mission.nowmission1
 * and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class seed : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag=="Player")
		{
			Debug.Log("getseed");
			LV1mission.nowmission1=LV1mission.nowmission1+1;
			Destroy(gameObject);
		}
	}
}
