using UnityEngine;

[System.Serializable]
public class treebossattack1 : MonoBehaviour
{
    public float damage = 1000;
    public float time;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Deals damage on every player entry. This object never destroys itself.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            HP.HPf -= damage;
            Dplayctrl.ishurt = true;
            Debug.Log("attack1Hit");
            time = 0;
        }
    }
}
