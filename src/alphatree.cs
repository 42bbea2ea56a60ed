/*
 * Fades the tree's material to the set alpha while a Player-tagged collider stays in this trigger,
 * and restores full opacity when it leaves.
 */
using UnityEngine;




[System.Serializable]
public class alphatree : MonoBehaviour {
	public float alpha = 0.5f;
	public GameObject tree;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if (other.gameObject.tag == "Player"){
			// Color is a struct, so the copy must be assigned back for the change to apply.
			Color c = tree.renderer.material.color;
			c.a = alpha;
			tree.renderer.material.color = c;
		}
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		if (other.gameObject.tag == "Player"){
			Color c = tree.renderer.material.color;
			c.a = 1;
			tree.renderer.material.color = c;
		}
	}
}
