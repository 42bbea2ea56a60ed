/*
 * Fills a scrollbar toward the share of 3000 that score.oldscore has reached, and shows stars at
 * 1000, 2000 and 3000.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class scorebar : MonoBehaviour
{
	Scrollbar bar;
	public UnityEngine.UI.Image star1;
	public UnityEngine.UI.Image star2;
	public UnityEngine.UI.Image star3;
	public float sizeV;
	public virtual void Start()
	{
		bar=(Scrollbar)gameObject.GetComponent(typeof(Scrollbar));
	}
	
	public virtual void Update()
	{
		sizeV = score.oldscore/3000;
		if (!(bar.size >= sizeV))
		{
			// Grows by 0.05 per second; for example, a target of 1500 gives size 0.5, reached ten
			// seconds after starting from empty.
			bar.size = bar.size + 0.05f * Time.deltaTime;
		}
		if (!(bar.size < sizeV))
		{
			bar.size = sizeV;
		}
		// The thresholds here are fixed and do not use score's reach fields.
		if (!(score.oldscore < 1000))
		{
			Color color1 = this.star1.color;
			color1.a = 1;
			this.star1.color = color1;
		}
		if (!(score.oldscore < 2000))
		{
			Color color2 = this.star2.color;
			color2.a = 1;
			this.star2.color = color2;
		}
		if (!(score.oldscore < 3000))
		{
			Color color3 = this.star3.color;
			color3.a = 1;
			this.star3.color = color3;
		}
	}
}
