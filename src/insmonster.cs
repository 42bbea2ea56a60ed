/*
 * Spawns a monster wave after the player enters. It waits startdelay seconds, spawns showup once,
 * then after showdelay more seconds spawns one monster per frame until HowManyIns exist, and then
 * destroys itself.
 */
using UnityEngine;
[System.Serializable]
public class insmonster : MonoBehaviour{
	public GameObject monster;
	public Transform inspos;
	public int HowManyIns = 1;
	/// <summary>
	/// Number of monsters spawned so far; the spawner removes itself when this reaches HowManyIns.
	/// </summary>
	private int haveins = 0;
	public bool trigger;
	private float time1;
	private float time2;
	public GameObject showup;
	public int startdelay;
	public float showdelay = 1.5f;
	public bool isshowup;
	public void Start () {
	
	}
	
	public void Update () {
	if(trigger == true)
		{
		time1 += Time.deltaTime;
			if(time1 >= startdelay)
				{
				if(isshowup == false)
					{
					isshowup = true;
					Instantiate(showup,inspos.position,inspos.rotation);
					}
				// Keeps growing after showdelay is passed, so the remaining monsters come on
				// consecutive frames. With startdelay 2, showdelay 1.5 and three monsters, they
				// appear about 3.5 seconds after entry.
				time2 += Time.deltaTime;
					if(time2 >= showdelay)
					{
						if(haveins < HowManyIns)
						{
						haveins += 1;
						Instantiate(monster,inspos.position,inspos.rotation);
						}
						if(haveins == HowManyIns)
						{
						Destroy(gameObject);
						}
					}
				}
		}
	}
	public void OnTriggerEnter(Collider other)
	{
	if(other.gameObject.tag == "Player")
	{
	trigger = true;
	}
	}
}
