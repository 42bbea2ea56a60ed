/*
 * When an object tagged "Q" hits it, sets blockcube.rockbreak so blockcube opens its barrier, then
 * destroys rock.
 */
using UnityEngine;
[System.Serializable]
public class blockrock : MonoBehaviour{
	public GameObject rock;
	public void Start () {
	
	}
	
	public void Update () {
	
	}
	public void OnCollisionEnter(Collision other)
	{
	if(other.gameObject.tag == "Q")
		{
		Debug.Log("QHitBlockrock");
		blockcube.rockbreak = true;
		Destroy(rock);
		}
	}
}
