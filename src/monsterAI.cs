/*
 * Enemy behaviour that turns left or right toward the Player-tagged object and walks forward once
 * within trace range. Inside attack range it either spawns the skill prefab or activates the fog
 * object, depending on whether the player is beyond fogrange. Contact with the player and the
 * static skillhit flag both subtract from HP.HPf, and FixedUpdate holds the enemy on a fixed z
 * plane.
 */
using UnityEngine;

[System.Serializable]
public class monsterAI : MonoBehaviour
{
    GameObject maintrans;
    CharacterController main;

    public float detectDistance = 4.0f;
    public float traceDistance = 3.0f;
    public float attackDistance = 2.0f;

    public float speed = 2;

    public bool canmove = true;
    bool trace;
    bool fire;

    public GameObject skill;
    public Transform skilltarget;

    public float collisiondamage = 100;
    public float skilldamage = 200;

    public float skillCD = 5;
    float time;
    bool isSkillCD;

    [System.NonSerialized]
    public static bool skillhit;
    public AudioSource hit;

    public Animator anim;
    float skillframmush;

    public GameObject fog;

    [System.NonSerialized]
    public static CharacterController mainst;
    float mainlockx;

    public float fogrange = 1;

    void Start()
    {
        maintrans = GameObject.FindWithTag("Player");

        if (hit == null) hit = GetComponent(typeof(AudioSource)) as AudioSource;

        main = FindObjectOfType(typeof(CharacterController)) as CharacterController;

        skillhit = false;
        mainst = main;
    }

    void Update()
    {
        mainlockx = maintrans.transform.position.x;

        var skillpos = skilltarget.transform.position;

        // The look target keeps this object's own y and z and takes only the player's x, so the
        // enemy turns to face along the x axis without tilting.
        if (Vector3.Distance(transform.position, maintrans.transform.position) < detectDistance && !fire) transform.LookAt(new Vector3(mainlockx, this.gameObject.transform.position.y, this.gameObject.transform.position.z));

        // trace is cleared only inside attackDistance, so once set, the enemy keeps walking
        // forward after the player leaves traceDistance.
        if (Vector3.Distance(transform.position, maintrans.transform.position) < traceDistance && !fire)
        {
            trace = true;
            transform.LookAt(new Vector3(mainlockx, this.gameObject.transform.position.y, this.gameObject.transform.position.z));
        }

        if (Vector3.Distance(transform.position, maintrans.transform.position) < attackDistance)
        {
            transform.LookAt(new Vector3(mainlockx, this.gameObject.transform.position.y, this.gameObject.transform.position.z));
            trace = false;
            fire = true;
            anim.SetBool("run", false);
        }

        if (Vector3.Distance(transform.position, maintrans.transform.position) > attackDistance)
        {
            fire = false;

            anim.SetBool("attack", false);
            transform.LookAt(new Vector3(mainlockx, this.gameObject.transform.position.y, this.gameObject.transform.position.z));
        }

        if (fire == true)
        {
            // With the defaults (fogrange 1, attackDistance 2), a player at 1.5 gets a projectile
            // and one at 0.5 gets the fog; both branches start the same cooldown.
            if (!isSkillCD && Vector3.Distance(transform.position, maintrans.transform.position) > fogrange)
            {
                transform.LookAt(new Vector3(mainlockx, this.gameObject.transform.position.y, this.gameObject.transform.position.z));
                Instantiate(skill, skillpos, skilltarget.transform.rotation);
                isSkillCD = true;
            }

            if (!isSkillCD && Vector3.Distance(transform.position, maintrans.transform.position) < fogrange)
            {
                transform.LookAt(new Vector3(mainlockx, this.gameObject.transform.position.y, this.gameObject.transform.position.z));
                fog.SetActive(true);
                isSkillCD = true;
            }

            // attackf receives the cooldown timer before it advances, so the animator gets how far
            // the attack is into its cooldown.
            anim.SetFloat("attackf", time);
            time += 1 * Time.deltaTime;
            if (time >= skillCD)
            {
                isSkillCD = false;
                time = 0;
            }
        }

        if (canmove == true && trace == true)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
            anim.SetBool("run", true);
        }

        if (skillhit == true)
        {
            HP.HPf -= skilldamage;
            hit.Play();
            skillhit = false;
        }
    }

    void FixedUpdate()
    {
        if (transform.position.z == -2.97f) return;
        var dPos = transform.position;
        dPos.z = -2.97f;
        transform.position = dPos;
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
            HP.HPf -= collisiondamage;
            Dplayctrl.ishurt = true;
            hit.Play();
            Debug.Log("hitbymonster");
        }
    }
}
