/*
 * Heals HP.HPf by 300 per second and keeps skill.usingE set, then clears the flag and destroys
 * itself.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class E : MonoBehaviour
{
	float time;
	public int durationTime = 3;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		skill.usingE = true;
		this.time += 1 * Time.deltaTime;
		HP.HPf += 300 * Time.deltaTime;
		if (!(this.time < this.durationTime))
		{
			skill.usingE = false;
			Destroy(gameObject);
		}
	}
}
