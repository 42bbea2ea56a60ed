/*
 * Short-lived area that subtracts 10 from HP.HPf on every physics step the Player-tagged object
 * stays inside, then destroys itself after keeptime seconds.
 */
using UnityEngine;

[System.Serializable]
public class treebossattack2 : MonoBehaviour
{
    public float time;
    public float keeptime = 1.5f;
    CharacterController main;

    // Use this for initialization
    void Start()
    {
        // mainst is static and stays null until a monsterAI has run Start.
        main = monsterAI.mainst;
    }

    // Update is called once per frame
    void Update()
    {
        time += 1 * Time.deltaTime;
        if (time >= keeptime) Destroy(this.gameObject);
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            HP.HPf -= 10;
            Dplayctrl.ishurt = true;
        }
    }
}
