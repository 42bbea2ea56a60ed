/*
 * Breaks a block when a Q- or E-tagged object hits it, by collision or trigger. On a hit it
 * disables its collider, adds getscore to the shared score.oldscore, plays its audio, and may
 * spawn a monster at its position and rotation. Update then switches the child renderer to a
 * transparent shader and fades it out frame by frame. The object is destroyed when alpha reaches
 * zero.
 */
using UnityEngine;




[System.Serializable]
public class breakget : MonoBehaviour {
	private bool hit;
	/// <summary>
	/// Alpha is kept on a 0–255 scale and divided by 255 when applied to the material.
	/// </summary>
	private float alpha = 255;
	public float getscore = 100;
	private Shader shader1;
	
	public bool insmonster;
	public GameObject monster;
	
	public virtual void  Start (){
		shader1 =  Shader.Find("Transparent/Diffuse");
	}
	
	public virtual void  Update (){
		if(hit == true){
		Renderer r = (Renderer)this.gameObject.GetComponentInChildren(typeof (Renderer));
		r.material.shader = shader1;
		// Drops by 10 each frame, so starting from 255 it is still 5 after 25 frames and falls
		// below zero on the 26th.
		alpha -= 10; //alpha : 255~
		r.material.color = new Color(r.material.color.r, r.material.color.g, r.material.color.b, alpha / 255);
		if(r.material.color.a <= 0){
			Destroy(this.gameObject);
		}
		}
	}
	
	public virtual void  OnCollisionEnter ( Collision other  ){
		if(other.gameObject.tag == "Q" ){
			// Disabling the collider first keeps a second hit from scoring again.
			this.gameObject.collider.enabled = false;
			Debug.Log("QHitBlockrock");
			hit = true;
			score.oldscore +=getscore;
			this.gameObject.audio.Play ();
			if(insmonster == true){
				Instantiate(monster,this.gameObject.transform.position,this.gameObject.transform.rotation);
			}
		}
		if(other.gameObject.tag == "E"){
			Debug.Log("QHitBlockrock");
			this.gameObject.collider.enabled = false;
			hit = true;
			score.oldscore +=getscore;
			this.gameObject.audio.Play ();
			if(insmonster == true){
				Instantiate(monster,this.gameObject.transform.position,this.gameObject.transform.rotation);
			}
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.tag == "Q"){
			this.gameObject.collider.enabled = false;
			Debug.Log("QHitBlockrock");
			hit = true;
			score.oldscore +=getscore;
			this.gameObject.audio.Play ();
			if(insmonster == true){
				Instantiate(monster,this.gameObject.transform.position,this.gameObject.transform.rotation);
			}
		}
		if(other.gameObject.tag == "E"){
			this.gameObject.collider.enabled = false;
			Debug.Log("EHitBlockrock");
			hit = true;
			score.oldscore +=getscore;
			this.gameObject.audio.Play ();
			if(insmonster == true){
				Instantiate(monster,this.gameObject.transform.position,this.gameObject.transform.rotation);
			}
		}
	}
}
