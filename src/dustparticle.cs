using UnityEngine;




[System.Serializable]
public class dustparticle : MonoBehaviour {
	public ParticleSystem Particle1;
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
	// Sets the particle emission rate to the current TVOC.shownowTVOC value each frame.
	Particle1.emissionRate = TVOC.shownowTVOC;
	}
}
