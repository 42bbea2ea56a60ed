/*
 * Object that damages the Player-tagged object by 500 on each trigger entry. After 3 seconds it
 * switches to a transparent shader and fades out before destroying itself.
 */
using UnityEngine;

[System.Serializable]
public class treea3cans : MonoBehaviour
{
    public float time;
    float alpha = 255;
    Shader shader1;

    void Start()
    {
        shader1 = Shader.Find("Transparent/Diffuse");
    }

    // Update is called once per frame
    void Update()
    {
        time += 1 * Time.deltaTime;
        if (time >= 3)
        {
            Renderer render;
            render = this.gameObject.GetComponentInChildren(typeof(Renderer)) as Renderer;
            render.material.shader = shader1;
            // alpha falls by 10 per frame, so from 255 the object is destroyed 26 frames after the
            // fade starts.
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
            HP.HPf -= 500;
            Dplayctrl.ishurt = true;
            Debug.Log("attack3cansHit");
        }
    }
}
