/*
 * Stationary enemy that, in FixedUpdate, faces the Player-tagged object and spawns its skill
 * prefab on a cooldown while the player is inside attackDistance. Leaving that range resets the
 * cooldown timer and the animator's attack parameters. The static skillhit flag lets code outside
 * this class apply skilldamage to HP.HPf.
 */
using UnityEngine;

[System.Serializable]
public class oddflowerAI : MonoBehaviour
{
    public Transform maintrans;
    public CharacterController main;

    public float detectDistance = 4.0f;
    public float traceDistance = 3.0f;
    public float attackDistance = 2.0f;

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

    [System.NonSerialized]
    public static CharacterController mainst;
    float mainlockx;

    void Start()
    {
        // maintrans is overwritten here even if assigned in the inspector, and main is whichever
        // CharacterController FindObjectOfType returns.
        maintrans = GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform)) as Transform;

        main = FindObjectOfType(typeof(CharacterController)) as CharacterController;

        skillhit = false;
        mainst = main;
    }

    void FixedUpdate()
    {
        mainlockx = maintrans.transform.position.x;

        var skillpos = skilltarget.transform.position;

        if (Vector3.Distance(transform.position, maintrans.transform.position) < detectDistance && !fire) transform.LookAt(maintrans.transform);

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

        // Zeroing time while isSkillCD stays set means that, after a cast, a player who steps out
        // and back in waits a full skillCD before the next cast.
        if (Vector3.Distance(transform.position, maintrans.transform.position) > attackDistance)
        {
            fire = false;

            anim.SetBool("attack", false);
            time = 0;
            anim.SetFloat("attackf", time);
        }

        if (fire == true)
        {
            if (!isSkillCD)
            {
                transform.LookAt(maintrans.transform);
                Instantiate(skill, skillpos, skilltarget.transform.rotation);
                isSkillCD = true;
            }

            anim.SetFloat("attackf", time);
            // Because this runs in FixedUpdate, Time.deltaTime is the fixed timestep, so the
            // cooldown still counts in seconds.
            time += 1 * Time.deltaTime;

            if (time >= skillCD)
            {
                isSkillCD = false;
                time = 0;
            }
        }

        if (skillhit == true)
        {
            HP.HPf -= skilldamage;
            hit.Play();
            skillhit = false;
        }
    }
}
