/*
 * While the player stays inside, tints hoodwood with entercolor and pulls the camera closer
 * through SmoothFollow's static distance and height. On exit it restores oldcolor and the camera
 * values read in Start.
 */
using UnityEngine;
[System.Serializable]
public class trapcloser : MonoBehaviour{
	public float closerdistance = 1.0f;
	public float closerheight;
	public GameObject hoodwood;
	/// <summary>
	/// These defaults are replaced in Start by SmoothFollow's current values.
	/// </summary>
	private float olddistance = 3.0f;
	private float oldheight = 2.0f;
	public Color oldcolor;
	public Color entercolor;
	public void Start () {
	olddistance = SmoothFollow.scdistance;
	oldheight = SmoothFollow.scheight;
	}
	
	public void Update () {
	
	}
	/// <summary>
	/// Stay reapplies the settings every physics step, so they win over any other change made while
	/// the player is inside.
	/// </summary>
	public void OnTriggerStay(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
		hoodwood.renderer.material.color = entercolor;
		SmoothFollow.scdistance = closerdistance;
		SmoothFollow.scheight = closerheight;
		}
	}
	public void OnTriggerExit(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
		hoodwood.renderer.material.color = oldcolor;
		SmoothFollow.scdistance = olddistance;
		SmoothFollow.scheight = oldheight;
		}
	}
}
