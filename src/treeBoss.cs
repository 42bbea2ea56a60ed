/*
 * Boss controller that, while the linked tree_attackrange reports attack, picks one of three
 * attacks at random every attackCD seconds by setting an animator bool. attack1 spawns its prefab
 * at skill1pos, attack2 at the player's position and attack3 at a point height above the player.
 * attack1 and attack2 also schedule the hit sound.
 */
using UnityEngine;

[System.Serializable]
public class treeBoss : MonoBehaviour
{
    public Animator bossanim;
    GameObject main;

    public tree_attackrange attackrange;

    public float attackCD = 3f;
    float skill;
    float time;

    public GameObject skill1;
    public Transform skill1pos;

    public GameObject skill2;

    public GameObject skill3;
    public float height = 1f;

    public AudioSource hitmain;

    // Use this for initialization
    void Start()
    {
        main = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (attackrange.attack == true)
        {
            time += Time.deltaTime;
            // All three bools are cleared every frame, so a chosen attack stays true for a single
            // frame only.
            bossanim.SetBool("attack1", false);
            bossanim.SetBool("attack2", false);
            bossanim.SetBool("attack3", false);

            if (time >= attackCD)
            {
                // Random.Range over 0 to 3 splits into three equal bands; for example, 1.7 selects
                // attack2.
                skill = Random.Range(0f, 3f);
                if (skill >= 0 && skill < 1)
                {
                    bossanim.SetBool("attack1", true);
                    time = 0;
                    hitmain.Play(44100);
                }
                if (skill >= 1 && skill < 2)
                {
                    bossanim.SetBool("attack2", true);
                    time = 0;
                }
                if (skill >= 2)
                {
                    bossanim.SetBool("attack3", true);
                    time = 0;
                }
            }
        }
    }

    void attack1()
    {
        Instantiate(skill1, skill1pos.position, skill1pos.rotation);
        // Scheduling on AudioSettings.dspTime plus 0.5 starts the sound half a second later on the
        // audio clock.
        hitmain.PlayScheduled(AudioSettings.dspTime + 0.5f);
    }

    void attack2()
    {
        Instantiate(skill2, main.transform.position, main.transform.rotation);
        hitmain.PlayScheduled(AudioSettings.dspTime + 0.5f);
    }

    void attack3()
    {
        Instantiate(skill3, new Vector3(main.transform.position.x, main.transform.position.y + height, main.transform.position.z), this.transform.rotation);
    }
}
