/*
 * Tracks whether an object tagged Player is inside this trigger, setting attack and showing barG
 * while it is there and hiding barG when it leaves.
 */
using UnityEngine;

[System.Serializable]
public class tree_attackrange : MonoBehaviour
{
    public bool attack;
    public GameObject barG;
    public tree_attackrange()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    /// <summary>
    /// Colliders with other tags are ignored, so attack and barG stay as they were.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            attack = true;
            barG.SetActive(true);
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            attack = false;
            barG.SetActive(false);
        }
    }
    public virtual void Main()
    {
    }
}
