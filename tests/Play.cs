using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the game keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene of the example on a clean engine, and reaches its parts as a player would.
/// </summary>
static class Play
{
    public static void Scene(int index)
    {
        Scenes.Register();
        Engine.Reset();
        // Statics that no script of these scenes resets at its start.
        darkness.isgameover = false;
        Dplayctrl.ishurt = false;
        item_recover.recover = false;
        Engine.Load(index);
        Engine.Frame();
    }

    public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    public static void Click(string target, string method, object arg = null) => GameObject.Find(target).SendMessage(method, arg);

    public static void Seconds(float seconds) => Engine.Frames((int)System.Math.Round(seconds / 0.02f));

    /// <summary>
    /// How many objects of this name are in the scene.
    /// </summary>
    public static int Count(string name) => Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == name);

    public static Vector3 Facing(GameObject g) => g.transform.rotation * Vector3.forward;

    public static void Place(GameObject g, float x)
    {
        var position = g.transform.position;
        position.x = x;
        g.transform.position = position;
    }

    /// <summary>
    /// A trigger box on the play plane with its script, as a scene would hold it.
    /// </summary>
    public static T Trigger<T>(string name, float x, float y = 0, float size = 1) where T : Component, new()
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, -2.97f);
        g.transform.localScale = new Vector3(size, size, size);
        g.AddComponent<Collider>().isTrigger = true;
        g.AddComponent<AudioSource>();
        return g.AddComponent<T>();
    }
}
