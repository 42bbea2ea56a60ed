/*
 * Damage area that hurts the Player-tagged object at Damage per second while it stays inside the
 * trigger, then deactivates itself after Duration seconds.
 */
using UnityEngine;

[System.Serializable]
public class mushfog : MonoBehaviour
{
    public float Damage = 200;
    public int Duration = 2;
    float time;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        time += 1 * Time.deltaTime;
        if (time >= Duration)
        {
            // Resetting time before deactivating lets the next SetActive(true) run for a full
            // Duration again.
            time = 0;
            this.gameObject.SetActive(false);
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Dplayctrl.ishurt = true;
            HP.HPf -= Damage * Time.deltaTime;
        }
    }
}
