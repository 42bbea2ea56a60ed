// Stand-in for the Unity engine, not the engine: the built-in components as plain state. No renderer, no
// physics solver, no animation clips and no audio output stand behind them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Shader shader;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override void Copied() => material = (Material)material.Clone();
    }

    /// <summary>
    /// Its box is its object's position with the object's localScale as size (see Engine.Contacts).
    /// </summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    /// <summary>
    /// The floor is the plane y = 0.
    /// </summary>
    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            var p = transform.position + motion;
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;

        /// <summary>
        /// Nothing solves forces here, so this moves nothing.
        /// </summary>
        public void AddForce(Vector3 force) { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float vol = 1;

        public bool isPlaying { get; private set; }
        public float volume { get => vol; set => vol = Mathf.Clamp01(value); }

        public void Play() => isPlaying = true;
        public void Play(ulong delay) => Play();
        public void PlayScheduled(double time) => Play();
    }

    /// <summary>
    /// The audio clock: seconds since the first frame, run on by Engine.Frame whatever Time.timeScale is.
    /// </summary>
    public static class AudioSettings
    {
        public static double dspTime { get; internal set; }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);

        internal override void Copied()
        {
            bools = new Dictionary<string, bool>(bools);
            floats = new Dictionary<string, float>(floats);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class ParticleSystem : Component
    {
        public float emissionRate;
        public Color startColor = Color.white;
    }
}
