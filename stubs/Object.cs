// Stand-in for the Unity engine, not the engine: the object model (Object, GameObject, Component, Transform)
// that the game's scripts run on. Objects live in Engine's scene; Engine runs their frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a GameObject can be copied in this stub, and any other Object fails the cast; Unity
        /// also takes a component, clones its GameObject and returns the copied component.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy((GameObject)original, position, rotation);

        /// <summary>
        /// The object leaves the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroyed.Add(obj);
        }

        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

        public static Object[] FindObjectsOfType(Type type) => Engine.Live().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

        internal Object Clone() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// This stub only sets the flag, while Unity also calls OnEnable or OnDisable on the
        /// object's behaviours.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            // A UI component turns the object's Transform into a RectTransform, as in Unity.
            if (c is UI.Graphic && !(transform is RectTransform)) components[0] = transform.Into(new RectTransform { gameObject = this });
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>
        /// Inactive objects are searched here too, unlike Unity, whose GetComponentInChildren(Type)
        /// skips inactive GameObjects.
        /// </summary>
        public Component GetComponentInChildren(Type type) => GetComponent(type) ?? transform.children.Select(t => t.gameObject.GetComponentInChildren(type)).FirstOrDefault(c => c != null);

        /// <summary>
        /// Calls the method on every MonoBehaviour of this object that has it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
        }

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);

        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        public Collider collider => GetComponent<Collider>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponentInChildren(Type type) => gameObject.GetComponentInChildren(type);
        public T GetComponentInChildren<T>() where T : Component => (T)GetComponentInChildren(typeof(T));

        public Collider collider => gameObject.collider;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        /// <summary>
        /// Called on the copy that Instantiate makes, to give it parts of its own.
        /// </summary>
        internal virtual void Copied() { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so setting it calls no OnEnable or OnDisable, which Unity's enabled
        /// property does on an active object.
        /// </summary>
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>
    /// Keeps its place relative to its parent, so moving a parent moves its children with it.
    /// </summary>
    public class Transform : Component
    {
        Transform parentT;
        internal List<Transform> children = new List<Transform>();
        Vector3 localPosition;
        Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // The parents' localScale is left out of world positions in this stub, while Unity
            // scales localPosition by the parent's scale.
            get => parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition;
            set => localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        public Quaternion localRotation { get => localRot; set => localRot = value; }

        /// <summary>
        /// Setting it keeps the world position and rotation, as in Unity.
        /// </summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                var p = position;
                var r = rotation;
                Attach(value);
                position = p;
                rotation = r;
            }
        }

        internal void Attach(Transform p)
        {
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
        }

        /// <summary>
        /// Hands this transform's place, parent and children to t.
        /// </summary>
        internal Transform Into(Transform t)
        {
            (t.localPosition, t.localRot, t.localScale) = (localPosition, localRot, localScale);
            t.Attach(parentT);
            Attach(null);
            foreach (var c in children.ToList()) c.Attach(t);
            return t;
        }

        internal override void Copied()
        {
            parentT = null;
            children = new List<Transform>();
        }

        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(Vector3 eulers) => localRot = localRot * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.x != 0 || d.y != 0 || d.z != 0) rotation = Quaternion.LookRotation(d);
        }
    }

    public class RectTransform : Transform { }
}
