/*
 * Effect that stretches vertically to about 25, then after durationTime seconds switches both
 * renderers to a transparent shader and fades them out before destroying itself.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Weffert : MonoBehaviour
{
	float time;
	public float durationTime = 3;
	private float alpha = 255;
	
	Shader shader1;
	public Renderer render1;
	public Renderer render2;
	public virtual void Start()
	{
		shader1 = Shader.Find("Transparent/Diffuse");
	}
	
	public virtual void Update()
	{
		this.time += 1 * Time.deltaTime;
		if (!(gameObject.transform.localScale.y >= 25))
		{
			Vector3 scale = gameObject.transform.localScale;
			// The y scale grows by 50 per second, so the last step can overshoot 25.
			scale.y = gameObject.transform.localScale.y + 50 * Time.deltaTime;
			gameObject.transform.localScale = scale;
		}
		if (!(this.time < this.durationTime))
		{
			render1.material.shader = this.shader1;
			render2.material.shader = this.shader1;
			// Alpha drops by 10 of 255 each frame, not each second, so the object is removed on
			// the 26th fading frame.
			alpha = alpha - 10;
			Color color = render1.material.color;
			color.a = alpha / 255;
			render1.material.color = color;
			Color color2 = render2.material.color;
			color2.a = alpha / 255;
			render2.material.color = color2;
			if (!(render1.material.color.a > 0))
			{
				Destroy(gameObject);
			}
		}
	}
}
