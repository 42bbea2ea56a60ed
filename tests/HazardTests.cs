/*
 * Hazards in scene 2 are checked by placing the player at a hazard's x with Play.Place, firing its
 * trigger, running simulated time, then reading the static HP.HPf, positions and the overlay's
 * alpha. In the first test every hazard shares one player and one HP.HPf, so later numbers build
 * on earlier ones.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HazardTests
{
    [Fact]
    public void HazardsHurtThePlayerAndTheHurtOverlayShowsAndFades()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var overlay = new GameObject("hurt").AddComponent<Image>();
        overlay.gameObject.AddComponent<ishurt>();
        Play.Place(player, -3);
        Play.Trigger<Trap>("trap", -3);
        Play.Seconds(1);
        Assert.InRange(HP.HPf, 9900, 9905);
        Assert.Equal(0.5f, overlay.color.a);

        // HP.HPf is static, so it is set back to 10000 to give the poison the same 9900 to 9905
        // window as the trap.
        HP.HPf = 10000;
        Play.Place(player, -6);
        Play.Trigger<movepoison>("poison", -6);
        Play.Seconds(1);
        Assert.InRange(HP.HPf, 9900, 9905);
        Assert.True(GameObject.Find("poison").transform.position.x > -6);
        Assert.InRange(overlay.color.a, 0.29f, 0.31f);

        HP.HPf = 10000;
        Play.Place(player, -9);
        Play.Trigger<canshit>("cans", -9);
        Play.Seconds(0.5f);
        // Nothing resets HP.HPf before the gear, so each of its 500 hits is read from this 9500:
        // 9000 after the first, 8500 after the second.
        Assert.Equal(9500, HP.HPf);

        var gear = Play.Trigger<movegear>("gear", -12);
        gear.oldpos = new GameObject("gearstart").transform;
        gear.oldpos.position = gear.transform.position;
        Play.Place(player, -12);
        Play.Seconds(0.5f);
        Assert.Equal(9000, HP.HPf);
        Assert.NotEqual(-12, gear.transform.position.x);
        Assert.NotEqual(Quaternion.Euler(0, 0, 0), gear.transform.rotation);
        // Stepping off to x -9 for a frame and back onto the gear's current x gives the second
        // hit.
        Play.Place(player, -9);
        Engine.Frame();
        Play.Place(player, gear.transform.position.x);
        Engine.Frame();
        Assert.Equal(8500, HP.HPf);

        Play.Place(player, -16);
        var fruit = Play.Trigger<stenchfruit>("fruit", -16);
        fruit.coll = player.GetComponent<CharacterController>();
        fruit.eat = fruit.audio;
        Play.Seconds(0.5f);
        Assert.Equal(7500, HP.HPf);
        Assert.Null(GameObject.Find("fruit"));
    }

    /// <summary>
    /// Reloads scene 2 with a darkness trigger at x 20, its game-over text, a hidden menu with a
    /// resume child and an overlay carrying isGG, then runs one frame.
    /// </summary>
    static Image Darkness()
    {
        Play.Scene(2);
        var dark = Play.Trigger<darkness>("darkness", 20);
        dark.gameover = new GameObject("gameover").AddComponent<Text>();
        dark.menu = new GameObject("menu");
        dark.menu.SetActive(false);
        dark.resume = new GameObject("resume");
        dark.resume.transform.parent = dark.menu.transform;
        var overlay = new GameObject("gg").AddComponent<Image>();
        overlay.gameObject.AddComponent<isGG>();
        Engine.Frame();
        return overlay;
    }

    [Fact]
    public void DarknessEndsTheGameUnlessTheLevelIsDone()
    {
        Darkness();
        LV1mission.isgoalall = true;
        Play.Place(GameObject.Find("player"), 20);
        Engine.Frame();
        Assert.False(darkness.isgameover);
        Assert.Null(GameObject.Find("menu"));

        var overlay = Darkness();
        Assert.Equal(0, overlay.color.a);
        Play.Place(GameObject.Find("player"), 20);
        Engine.Frame();
        Assert.True(darkness.isgameover);
        Assert.True(Play.Get<Text>("gameover").enabled);
        Assert.NotNull(GameObject.Find("menu"));
        Assert.Null(GameObject.Find("resume"));
        Assert.Equal(0, HP.HPf);
        Play.Seconds(1);
        Assert.InRange(overlay.color.a, 0.49f, 0.52f);
    }
}
