// Stand-in for the Unity engine, not the engine: the host's frame loop (Engine, not Unity API) and the static
// services the scripts call (Time, Input, Application, PlayerPrefs, Debug).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// The host's part: the scene, the frame loop, contacts, level loads and the input a player gives.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Scene builders by build index, as the scene files would be.
        /// </summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        /// <summary>
        /// Raised by Application.Quit.
        /// </summary>
        public static bool quit;

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static int? level;
        internal static HashSet<string> down = new HashSet<string>(), pressed = new HashSet<string>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Clears the scene, time, input and saved prefs, so a run starts clean.
        /// </summary>
        public static void Reset()
        {
            Clear();
            Application.loadedLevel = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            down.Clear();
            pressed.Clear();
            buttons.Clear();
            axes.Clear();
            prefs.Clear();
            quit = false;
        }

        static void Clear()
        {
            scene.Clear();
            destroyed.Clear();
            touching.Clear();
            level = null;
        }

        /// <summary>
        /// Destroys the whole scene and builds the one registered for this index.
        /// </summary>
        public static void Load(int index)
        {
            Clear();
            Application.loadedLevel = index;
            if (scenes.TryGetValue(index, out var build)) build();
        }

        /// <summary>
        /// Takes the object and its children out of the scene: no messages, not found, only copied by
        /// Instantiate.
        /// </summary>
        public static GameObject Prefab(GameObject prefab)
        {
            scene.Remove(prefab);
            foreach (var child in prefab.transform.children) Prefab(child.gameObject);
            return prefab;
        }

        /// <summary>
        /// The key ("q", "w", "e", "escape") is down for the next frame.
        /// </summary>
        public static void Press(string key) => pressed.Add(key);

        public static void Hold(string button, bool held)
        {
            if (held) buttons.Add(button);
            else buttons.Remove(button);
        }

        public static void SetAxis(string axis, float value) => axes[axis] = value;

        /// <summary>
        /// One frame in Unity's order: Start, the fixed step and its contacts, Update, LateUpdate,
        /// cross-fades, then the end of the frame.
        /// </summary>
        public static void Frame()
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            AudioSettings.dspTime += 0.02;
            (down, pressed) = (pressed, down);
            pressed.Clear();
            foreach (var b in Behaviours().Where(b => !b.started))
                if (Running(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                Contacts();
            }
            Each("Update");
            Each("LateUpdate");
            foreach (var g in Live().SelectMany(g => g.components).OfType<UI.Graphic>()) g.Fade();
            foreach (var o in destroyed.ToList()) Remove(o);
            destroyed.Clear();
            if (level is int next) Load(next);
        }

        public static void Frames(int count)
        {
            for (var i = 0; i < count; i++) Frame();
        }

        /// <summary>
        /// Runs frames until the condition holds, or fails after max frames.
        /// </summary>
        public static void RunUntil(Func<bool> done, int max = 5000)
        {
            for (var i = 0; !done(); i++)
            {
                if (i == max) throw new TimeoutException("not reached in " + max + " frames");
                Frame();
            }
        }

        internal static IEnumerable<GameObject> Live() => scene.Where(g => g.activeInHierarchy).ToList();

        static List<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

        static bool Running(Behaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        static void Each(string method)
        {
            foreach (var b in Behaviours())
                if (b.started && Running(b)) Call(b, method);
        }

        /// <summary>
        /// Calls a lifecycle method or message by name, public or not.
        /// </summary>
        internal static void Call(MonoBehaviour b, string method, object arg = null)
        {
            var key = (b.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static void Send(Collider to, string method, object arg)
        {
            foreach (var b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (Running(b)) Call(b, method, arg);
        }

        /// <summary>
        /// Compares every pair of enabled colliders with the last step: trigger pairs get OnTriggerEnter, Stay
        /// and Exit, other pairs OnCollisionEnter once when they start to touch. Nothing blocks movement.
        /// </summary>
        static void Contacts()
        {
            var colliders = Live().SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (var i = 0; i < colliders.Count; i++)
                for (var j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && Overlap(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now)
            {
                var was = touching.Contains((a, b));
                if (a.isTrigger || b.isTrigger)
                {
                    var method = was ? "OnTriggerStay" : "OnTriggerEnter";
                    Send(a, method, b);
                    Send(b, method, a);
                }
                else if (!was)
                {
                    Send(a, "OnCollisionEnter", new Collision { collider = b });
                    Send(b, "OnCollisionEnter", new Collision { collider = a });
                }
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a, "OnTriggerExit", b);
                    Send(b, "OnTriggerExit", a);
                }
            touching = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position, s = a.transform.localScale, t = b.transform.localScale;
            return Math.Abs(d.x) * 2 < Math.Abs(s.x) + Math.Abs(t.x) && Math.Abs(d.y) * 2 < Math.Abs(s.y) + Math.Abs(t.y) && Math.Abs(d.z) * 2 < Math.Abs(s.z) + Math.Abs(t.z);
        }

        static void Remove(Object o)
        {
            if (o is Component c) c.gameObject.components.Remove(c);
            if (!(o is GameObject g)) return;
            g.transform.Attach(null);
            Prefab(g);
        }

        /// <summary>
        /// Instantiate: copies the object and its children with every component, field by field. Fields that
        /// pointed into the original's hierarchy point at the matching part of the copy.
        /// </summary>
        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Clone(original, null, map);
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(original.name) { tag = original.tag, active = original.active };
            g.components.Clear();
            foreach (var c in original.components)
            {
                var k = (Component)c.Clone();
                k.gameObject = g;
                k.Copied();
                if (k is Behaviour b) b.started = false;
                g.components.Add(k);
                map[c] = k;
            }
            map[original] = g;
            g.transform.Attach(parent);
            foreach (var child in original.transform.children) Clone(child.gameObject, g.transform, map);
            return g;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static float GetAxis(string axisName) => Engine.axes.GetValueOrDefault(axisName);
        public static bool GetButton(string buttonName) => Engine.buttons.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
        public static bool GetKeyDown(string name) => Engine.down.Contains(name);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>
        /// The level loads at the end of the frame.
        /// </summary>
        public static void LoadLevel(int index) => Engine.level = index;

        public static void Quit() => Engine.quit = true;
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Engine.prefs.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => Engine.prefs[key] = value;
        public static void DeleteAll() => Engine.prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
