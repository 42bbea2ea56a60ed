using UnityEngine;

/// <summary>
/// The player's health, and the HUD row of item icons that the item scripts share.
/// </summary>
public class HP : MonoBehaviour {

	static public float HPf = 10000;
	static public bool superseed;
	static public int eatother;
	static public int otherunabled;
	// x of the icon slot that the last expired item freed; only icons right of it slide left.
	static public float freedslot;
	public float startHP = 10000;
	// Statics outlive a scene load, so a restart gives the player its health back and an empty icon row.
	void Start () {
		HPf = startHP;
		superseed = false;
		eatother = 0;
		otherunabled = 0;
	}
}
