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

    public static int Count<T>() => Object.FindObjectsOfType(typeof(T)).Length;

    public static Vector3 Facing(GameObject g) => g.transform.rotation * Vector3.forward;
}
