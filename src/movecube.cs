/*
 * Moves back and forth along its local x axis at speed. It reverses each time its distance from
 * oldpos reaches range, so it swings about range units to either side. With defaults each full leg
 * covers 40 units in 20 seconds.
 */
using UnityEngine;
[System.Serializable]
public class movecube : MonoBehaviour{
public float range = 20;
public float speed = 2.0f;
public Transform oldpos;
public bool goright  = true;
public void Start () {

}

/// <summary>
/// Runs at the physics rate, so Time.deltaTime here is the fixed step.
/// </summary>
public void FixedUpdate () {
        if (Vector3.Distance(gameObject.transform.position, oldpos.position) >= range)
		{
        if(goright == true)
			{
				goright = false;
			}
		else
			{
				goright = true;
			} 
		}
        if (goright == true)
			{
                transform.Translate(Vector3.right * speed * Time.deltaTime);
			}
		if(goright == false)
			{
                transform.Translate(Vector3.left * speed * Time.deltaTime);
			}



}
}
