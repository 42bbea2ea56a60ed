// Stand-in for the Unity engine's UI (UnityEngine.UI), not the engine: what the scripts set and read, drawn
// nowhere.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        float fadeTo = 1, fadeSpeed;
        bool unscaled;

        /// <summary>
        /// The alpha that CrossFadeAlpha moves, drawn on top of color.a.
        /// </summary>
        public float drawnAlpha { get; private set; } = 1;

        public RectTransform rectTransform => (RectTransform)transform;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeTo = alpha;
            unscaled = ignoreTimeScale;
            if (duration <= 0) drawnAlpha = alpha;
            else fadeSpeed = Math.Abs(alpha - drawnAlpha) / duration;
        }

        /// <summary>
        /// One frame of the cross-fade.
        /// </summary>
        internal void Fade()
        {
            var step = fadeSpeed * (unscaled ? 0.02f : Time.deltaTime);
            drawnAlpha = drawnAlpha < fadeTo ? Math.Min(fadeTo, drawnAlpha + step) : Math.Max(fadeTo, drawnAlpha - step);
        }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        float fill = 1;

        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class RawImage : Graphic { }

    public class Scrollbar : Behaviour
    {
        float s;

        public float size { get => s; set => s = Mathf.Clamp01(value); }
    }

    public class Slider : Behaviour
    {
        float v;

        public float value { get => v; set => v = Mathf.Clamp01(value); }
    }
}
