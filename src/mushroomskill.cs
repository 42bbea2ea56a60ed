/*
 * Projectile that flies forward at 2 units per second and starts fading after dtime seconds. It
 * destroys itself when faded out or on hitting the Player-tagged object, which loses damage from
 * HP.HPf.
 */
using UnityEngine;

[System.Serializable]
public class mushroomskill : MonoBehaviour
{
    public float time;
    public float dtime = 1;
    float alpha = 255;
    public float damage = 200;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        time += 1 * Time.deltaTime;
        this.gameObject.transform.Translate(Vector3.forward * 2 * Time.deltaTime);

        if (time >= dtime)
        {
            Renderer render;
            render = this.gameObject.GetComponentInChildren(typeof(Renderer)) as Renderer;
            // The fade steps alpha down by 10 per frame, so from 255 the object is gone 26 frames
            // after dtime.
            alpha -= 10;
            var col = render.material.color;
            col.a = alpha / 255;
            render.material.color = col;
            if (render.material.color.a <= 0) Destroy(this.gameObject);
        }
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            HP.HPf -= damage;
            Dplayctrl.ishurt = true;
            Debug.Log("hitplayer");
            Destroy(this.gameObject);
        }
    }
}
