/*
 * Hazard that, when the Player-tagged object enters its trigger, subtracts 500 from HP.HPf, flags
 * the player as hurt, plays its sound and disables its own collider so it hits only once.
 */
using UnityEngine;

[System.Serializable]
public class canshit : MonoBehaviour
{
    public AudioSource hit;

    void Start()
    {
        hit = GetComponent(typeof(AudioSource)) as AudioSource;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            HP.HPf -= 500;
            Dplayctrl.ishurt = true;
            hit.Play();

            this.gameObject.collider.enabled = false;
        }
    }
}
