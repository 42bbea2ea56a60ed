/*
 * Projectile that launches upward, travels forward each frame, and bursts into Weffect on any
 * collision with an object not tagged Player.
 */
using System;
using UnityEngine;

[Serializable]
public class W1 : MonoBehaviour
{
	public GameObject Weffect;
	public int upforce = 180;
	public int gospeed = 4;
	public virtual void Start()
	{
		rigidbody.AddForce(new Vector3(0, upforce, 0));
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.forward * gospeed * Time.deltaTime);
	}
	
	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag=="Player")
		{
			return ;
		}
		// Weffect is spawned with the prefab's own rotation, not the projectile's.
		Instantiate(Weffect, gameObject.transform.position, Weffect.transform.rotation);
		Destroy(gameObject);
	}
}
