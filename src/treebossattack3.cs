/*
 * One-shot spawner: on its first Update it creates the skill prefab at a point height above the
 * Player-tagged object, using its own rotation, and then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class treebossattack3 : MonoBehaviour
{
    Transform main;
    bool trace;

    public GameObject skill;
    public float height = 1f;
    float time;
    public int cans = 1;
    Vector3 mainforbird;

    // Use this for initialization
    void Start()
    {
        main = GameObject.FindWithTag("Player").GetComponent(typeof(Transform)) as Transform;
    }

    // Update is called once per frame
    void Update()
    {
        Instantiate(skill, new Vector3(main.transform.position.x, main.transform.position.y + height, main.transform.position.z), this.gameObject.transform.rotation);
        Destroy(this.gameObject);
    }
}
