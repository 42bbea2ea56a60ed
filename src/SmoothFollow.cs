using UnityEngine;

/// <summary>
/// Keeps the camera scdistance behind and scheight above its target, looking at it.
/// </summary>
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	// Static, so trapcloser can move the camera in and back.
	static public float scdistance = 3;
	static public float scheight = 2;

	void LateUpdate () {
		transform.position = target.position - Vector3.forward * scdistance + Vector3.up * scheight;
		transform.LookAt(target);
	}
}
