/*
 * Enemy behaviour that faces the Player-tagged object, walks toward it within trace range and
 * backs off when very close. While within attack range it spawns a skill prefab on a cooldown.
 * Damage reaches HP.HPf on body contact or when the static skillhit flag is raised, and
 * FixedUpdate holds the enemy on a fixed z plane.
 */
using UnityEngine;

[System.Serializable]
public class DevilAI : MonoBehaviour
{
    GameObject maintrans;
    CharacterController main;

    public float detectDistance = 4.0f;
    public float traceDistance = 3.0f;
    public float attackDistance = 2.0f;
    public float awayDistance = 1.0f;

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

    [System.NonSerialized]
    public static CharacterController mainst;
    float mainlockx;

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

        // The else clears trace when the player is outside detectDistance or while fire is still
        // set from the previous frame, so chasing stops once attack mode is active.
        if (Vector3.Distance(transform.position, maintrans.transform.position) < detectDistance && !fire) transform.LookAt(maintrans.transform);
        else trace = false;

        // A negative speed moves the enemy backward along its facing; with the defaults, trace is
        // cleared by the attack-range check below, so the forward step does not undo this retreat.
        if (Vector3.Distance(transform.position, maintrans.transform.position) < awayDistance) transform.Translate(Vector3.forward * Time.deltaTime * -speed);

        if (Vector3.Distance(transform.position, maintrans.transform.position) < traceDistance && !fire)
        {
            trace = true;
            transform.LookAt(maintrans.transform);
        }

        if (Vector3.Distance(transform.position, maintrans.transform.position) < attackDistance)
        {
            transform.LookAt(maintrans.transform);
            trace = false;
            fire = true;
        }

        if (Vector3.Distance(transform.position, maintrans.transform.position) > attackDistance)
        {
            fire = false;
            anim.SetBool("attack", false);

            transform.LookAt(maintrans.transform);
        }

        // The attack bool is cleared on every firing frame and set again only on the frame that
        // spawns the skill, so the animator sees a one-frame pulse per cast.
        if (fire == true)
        {
            anim.SetBool("attack", false);

            if (!isSkillCD)
            {
                anim.SetBool("attack", true);

                transform.LookAt(maintrans.transform);
                Instantiate(skill, skillpos, skilltarget.transform.rotation);
                isSkillCD = true;
            }


            // The timer only advances while firing and keeps its value when the player leaves
            // range; with skillCD 5, one cast happens per 5 seconds spent in attack range.
            time += 1 * Time.deltaTime;
            if (time >= skillCD)
            {
                isSkillCD = false;
                time = 0;
            }
        }

        if (canmove == true && trace == true) transform.Translate(Vector3.forward * Time.deltaTime * speed);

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
        if (other.collider == main)
        {
            HP.HPf -= collisiondamage;
            Dplayctrl.ishurt = true;
            hit.Play();
            Debug.Log("hitbymonster");
        }
    }
}
