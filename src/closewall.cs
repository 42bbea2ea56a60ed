/*
 * When the player enters, turns off isTrigger on the door's collider so it becomes solid and
 * blocks passage, and shows the particle object.
 */
using UnityEngine;
[System.Serializable]
public class closewall : MonoBehaviour{
	public GameObject door;
	public GameObject particle;
	public void Start () {
	
	}
	
	public void Update () {
	
	}
	public void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Player")
		{
		Debug.Log("close");
		door.collider.isTrigger = false;
		particle.SetActive(true);
		}
	}
}
