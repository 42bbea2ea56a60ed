/*
 * Projectile that gets one upward push on spawn and then moves forward in local space every frame;
 * when it hits an object with one of six listed tags it spawns an impact prefab and destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Q1 : MonoBehaviour
{
	public GameObject coll;
	public int speed = 4;
	public int upforce = 180;
	public virtual void Start()
	{
		rigidbody.AddForce(new Vector3(0, upforce, 0));
	}
	
	public virtual void Update()
	{
		// Moves speed units per second (default 4) along its own forward axis, separate from the
		// physics push given in Start.
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
	
	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag=="Untagged")
		{
			Instantiate(coll, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Weffect")
		{
			Debug.Log("QHitthingWWWWW");
			Instantiate(coll, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		// Monster and Boss hits spawn skill.stQcoll, while the other listed tags spawn coll; a hit
		// on any tag not listed here leaves the projectile flying.
		if (other.gameObject.tag=="Monster")
		{
			Debug.Log("QHitthingMMMMM");
			Instantiate(skill.stQcoll, transform.position, transform.rotation);
			Destroy(gameObject);
			
		}
		if (other.gameObject.tag=="Boss")
		{
			Debug.Log("QHitthingMMMMM");
			Instantiate(skill.stQcoll, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="floor")
		{
			Debug.Log("QHitthing");
			Instantiate(coll, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="W")
		{
			Debug.Log("QHitthing");
			Instantiate(coll, transform.position, transform.rotation);
			Destroy(gameObject);
		}

	}
}
