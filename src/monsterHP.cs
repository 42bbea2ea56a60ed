/*
 * Tracks an enemy's health, taking skill damage from Q and W collisions and from lingering E
 * triggers. Once msHP reaches zero, it runs the death bookkeeping once, then either destroys the
 * object at once or fades and tilts it out frame by frame. The static scHP is only copied from
 * msHP in Start, so it holds the starting value of the last instance to start.
 */
using UnityEngine;

[System.Serializable]
public class monsterHP : MonoBehaviour
{
    [System.NonSerialized]
    static public float scHP = 1000;

    public float msHP = 1000;
    public float maxHP = 1000;
    public float desTVOC = 0.1f;
    float recovercure;

    public AudioSource hit;

    bool islife = true;

    float time;
    float alpha = 255;
    Shader shader1;

    public float msscore = 200;

    public bool fastdeath;

    public Renderer render;

    public bool isrecover;
    public GameObject recoverEffect;

    // Use this for initialization
    void Start()
    {
        scHP = msHP;

        if (hit == null) hit = GetComponent(typeof(AudioSource)) as AudioSource;

        recovercure = item_recover.sccure;

        islife = true;

        shader1 = Shader.Find("Transparent/Diffuse");
    }

    // Update is called once per frame
    void Update()
    {
        if (msHP <= 0)
        {
            // isrecover makes the recover effect spawn at most once per enemy.
            if (item_recover.recover == true && !isrecover)
            {
                Debug.Log("recovercure");
                Debug.Log(recovercure);
                Instantiate(recoverEffect, this.transform.position, this.transform.rotation);
                isrecover = true;
            }

            // islife guards the mission counters, score and TVOC update so they run on the first
            // dead frame only; with desTVOC 0.1, a nowTVOC of 50 becomes 45.
            if (islife == true)
            {
                LV1mission.nowmission2 += 1;
                LV1mission.nowmission3 += 1;
                TVOC.nowTVOC *= (1 - desTVOC);
                LV1mission.totalmonster -= 1;

                score.oldscore += msscore;

                this.gameObject.collider.enabled = false;
                this.rigidbody.isKinematic = true;

                
            }
            islife = false;
            if (fastdeath == true) Destroy(this.gameObject);

            render.material.shader = shader1;
            // alpha drops by 10 per frame, not per second, so from 255 it reaches -5 after 26
            // frames, when the alpha check destroys the object.
            alpha -= 10;
            var col = render.material.color;
            col.a = alpha / 255;
            render.material.color = col;
            var rot = this.gameObject.transform.localRotation;
            rot.x = this.gameObject.transform.localRotation.x + 10 * Time.deltaTime;
            this.gameObject.transform.localRotation = rot;
            if (render.material.color.a <= 0) Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "Q")
        {
            Debug.Log("QHit&-HP");
            msHP -= skill.scQtotaldamge;

            hit.Play();
        }

        if (scHP <= 0)
        {
            LV1mission.nowmission2 += 1;
            LV1mission.nowmission3 += 1;
            TVOC.nowTVOC *= (1 - desTVOC);
            LV1mission.totalmonster -= 1;
            Destroy(this.gameObject);
        }

        if (other.gameObject.tag == "W")
        {
            Debug.Log("WHit&-HP");
            msHP -= skill.scWtotaldamge;
        }
    }

    void OnTriggerStay(Collider other)
    {
        // Scaling by Time.deltaTime makes scEtotaldamge a per-second rate for as long as the E
        // object stays inside.
        if (other.gameObject.tag == "E")
            msHP -= skill.scEtotaldamge * Time.deltaTime;
    }
}
