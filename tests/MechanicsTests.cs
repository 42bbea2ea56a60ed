/*
 * Level mechanics in scene 2 are checked: breakable rocks and boxes, doors tied to
 * LV1mission.nowmission2, a monster spawner, a moving platform, a bouncing mushroom, hint signs, a
 * see-through tree and the camera. Each test builds its objects in code, places the player at
 * their x with Play.Place so their triggers fire, then runs frames or seconds and reads flags,
 * animator bools, scores and positions.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MechanicsTests
{
    /// <summary>
    /// Builds a solid with a collider at x, height 0.5 and depth -2.97, used for the rock, the
    /// boxes and the platform.
    /// </summary>
    static GameObject Solid(string name, float x)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, 0.5f, -2.97f);
        g.AddComponent<Collider>();
        return g;
    }

    static Text Hint() => new GameObject("hint").AddComponent<Text>();

    [Fact]
    public void QBreaksTheRockThatHoldsTheBlockAndQOrEBreakBlocksForScore()
    {
        Play.Scene(2);
        var cube = Play.Trigger<blockcube>("blockcube", 0, 0, 2);
        cube.wood = new GameObject("wood").AddComponent<Animator>();
        cube.block = new GameObject("block");
        cube.hint = Hint();
        cube.hint.enabled = false;
        var rock = Solid("rock", 3);
        rock.AddComponent<blockrock>().rock = rock;
        // Two frames with the player inside the cube's trigger turn the hint on; a second later
        // its drawn alpha is near 0.5.
        Engine.Frames(2);
        Assert.True(cube.hint.enabled);
        Play.Seconds(1);
        Assert.InRange(cube.hint.drawnAlpha, 0.45f, 0.55f);
        Engine.Press("q");
        Engine.Frame();
        // Breaking takes several frames, so the run waits up to 100 for the rock to leave the
        // scene, and one more frame follows before the cube's animator and block are read.
        Engine.RunUntil(() => GameObject.Find("rock") == null, 100);
        Engine.Frame();
        Assert.True(cube.wood.GetBool("rockbreak"));
        Assert.Null(GameObject.Find("block"));

        var box = Solid("box", 3);
        box.AddComponent<AudioSource>();
        box.AddComponent<Renderer>();
        var prize = box.AddComponent<breakget>();
        prize.insmonster = true;
        prize.monster = Engine.Prefab(new GameObject("imp"));
        Play.Seconds(1);
        Engine.Press("q");
        Engine.Frame();
        // The collider turns off as the box breaks; the object itself is gone only 0.6 seconds
        // later, and the score still reads 100, so the box counts once.
        Engine.RunUntil(() => !box.collider.enabled, 100);
        Assert.Equal(100, score.oldscore);
        Assert.Equal(1, Play.Count("imp"));
        Play.Seconds(0.6f);
        Assert.Null(GameObject.Find("box"));
        Assert.Equal(100, score.oldscore);

        // A second box at x 0 breaks within 0.1 second of pressing e, adding another 100 for 200.
        box = Solid("box", 0);
        box.AddComponent<AudioSource>();
        box.AddComponent<Renderer>();
        box.AddComponent<breakget>();
        Engine.Press("e");
        Play.Seconds(0.1f);
        Assert.False(box.collider.enabled);
        Assert.Equal(200, score.oldscore);
    }

    [Fact]
    public void DoorsCloseBehindThePlayerAndOpenAfterEnoughKills()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var close = Play.Trigger<closewall>("closewall", -3);
        // Each door is an Animator far off at x -20, so only the trigger objects near the player
        // fire; a collider with isTrigger false is read as a shut door.
        close.door = Play.Trigger<Animator>("door", -20).gameObject;
        close.particle = new GameObject("closed");
        close.particle.SetActive(false);
        var war = Play.Trigger<startwar>("startwar", -6);
        war.goalamount = 2;
        war.door = Play.Trigger<Animator>("door", -20).gameObject;
        war.particle = new GameObject("war");
        var count = Play.Trigger<hintamout>("hintamout", -6);
        count.start = war;
        count.hint = Hint();
        var open = Play.Trigger<opendoor>("opendoor", -9);
        open.door = Play.Trigger<Animator>("door", -20).gameObject;

        Play.Place(player, -3);
        Engine.Frames(2);
        Assert.False(close.door.collider.isTrigger);
        Assert.NotNull(GameObject.Find("closed"));

        Play.Place(player, -6);
        Engine.Frames(2);
        Assert.False(war.door.collider.isTrigger);
        Assert.Equal("還需要打敗 2隻怪物", count.hint.text);
        // Below goalamount 2 the war door stays shut; at 2 it opens and the war object leaves the
        // scene.
        LV1mission.nowmission2 = 1;
        Engine.Frame();
        Assert.False(war.door.collider.isTrigger);
        LV1mission.nowmission2 = 2;
        Engine.Frame();
        Assert.True(war.door.collider.isTrigger);
        Assert.Null(GameObject.Find("war"));

        Play.Place(player, -9);
        Engine.Frames(2);
        Assert.False(open.door.GetComponent<Animator>().GetBool("open"));
        // The opendoor door stays shut with nowmission2 at 2 and opens once it reaches 3.
        LV1mission.nowmission2 = 3;
        Engine.Frame();
        Assert.True(open.door.GetComponent<Animator>().GetBool("open"));
    }

    [Fact]
    public void SpawnerShowsUpAfterItsDelayThenReleasesItsMonstersAndGoes()
    {
        Play.Scene(2);
        var spawner = Play.Trigger<insmonster>("spawner", -3);
        spawner.monster = Engine.Prefab(new GameObject("imp"));
        spawner.showup = Engine.Prefab(new GameObject("smoke"));
        spawner.inspos = spawner.transform;
        spawner.HowManyIns = 2;
        // With startdelay 1 nothing shows at 0.9 seconds; at 1.1 the smoke is out but no imp yet,
        // and by 2.6 both imps are out and the spawner is gone.
        spawner.startdelay = 1;
        Play.Place(GameObject.Find("player"), -3);
        Play.Seconds(0.9f);
        Assert.Equal(0, Play.Count("smoke"));
        Play.Seconds(0.2f);
        Assert.Equal((1, 0), (Play.Count("smoke"), Play.Count("imp")));
        Play.Seconds(1.5f);
        Assert.Equal(2, Play.Count("imp"));
        Assert.Null(GameObject.Find("spawner"));
    }

    [Fact]
    public void PlatformCarriesThePlayerBackAndForthAndTheMushroomBouncesIt()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var platform = Solid("platform", -10);
        var mover = platform.AddComponent<movecube>();
        mover.oldpos = new GameObject("anchor").transform;
        mover.oldpos.position = platform.transform.position;
        mover.range = 1;
        var on = Play.Trigger<oncube>("oncube", -10, 0, 2);
        // oncube is parented to the platform so its trigger rides along with it.
        on.transform.parent = platform.transform;
        on.cube = platform;
        Play.Place(player, -10);
        Play.Seconds(0.4f);
        Assert.Same(platform.transform, player.transform.parent);
        // Moving with range 1 from -10, the platform is near -9.2 at 0.4 seconds and back near
        // -9.6 at 0.8, so it has turned round.
        Assert.InRange(platform.transform.position.x, -9.3f, -9.1f);
        var offset = player.transform.position.x - platform.transform.position.x;
        Play.Seconds(0.4f);
        Assert.InRange(platform.transform.position.x, -9.7f, -9.5f);
        // The player's offset from the platform holds to three decimals while the platform moves,
        // which shows the player carried as its child.
        Assert.Equal(offset, player.transform.position.x - platform.transform.position.x, 3);
        Play.Place(player, 0);
        Engine.Frame();
        Assert.Null(player.transform.parent);

        var bounce = Play.Trigger<jump>("mushroom", 0);
        bounce.coll = player.GetComponent<CharacterController>();
        bounce.main = player;
        bounce.jumpmush = bounce.gameObject.AddComponent<Animator>();
        // Standing on the mushroom lifts the player above 0.2 within 5 frames.
        Engine.RunUntil(() => player.transform.position.y > 0.2f, 5);
        Assert.True(bounce.jumpmush.GetBool("jump"));

        // Jumping onto it bounces the player as high the second time as the first.
        System.Func<float> jumpOn = () =>
        {
            Play.Place(player, 3);
            Play.Seconds(1);
            Engine.Hold("Jump", true);
            Engine.Frame();
            Engine.Hold("Jump", false);
            Play.Place(player, 0);
            var top = 0f;
            // The condition also records the highest y seen, and ends only once the player has
            // risen and landed back at exactly 0.
            Engine.RunUntil(() => (top = System.Math.Max(top, player.transform.position.y)) > 0 && player.transform.position.y == 0);
            return top;
        };
        Assert.Equal(jumpOn(), jumpOn(), 3);
    }

    [Fact]
    public void HintsTreesAndTheCameraAnswerThePlayerComingAndGoing()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var sign = Play.Trigger<hint>("sign", -3);
        sign.j = Hint();
        sign.j.enabled = false;
        sign.hinttext = "Jump!";
        var see = Play.Trigger<alphatree>("alphatree", -6);
        see.tree = new GameObject("tree");
        see.tree.AddComponent<Renderer>();
        var closer = Play.Trigger<trapcloser>("trapcloser", -9);
        closer.hoodwood = new GameObject("hood");
        closer.hoodwood.AddComponent<Renderer>();
        closer.closerheight = 0.5f;
        closer.entercolor = new Color(0, 1, 0, 1);
        closer.oldcolor = Color.white;
        var camera = GameObject.Find("camera").transform;

        Play.Place(player, -3);
        Engine.Frames(2);
        Assert.Equal("Jump!", sign.j.text);
        Assert.True(sign.j.enabled);
        Play.Seconds(1);
        Assert.InRange(sign.j.drawnAlpha, 0.45f, 0.55f);

        Play.Place(player, -6);
        Engine.Frames(2);
        // The tree is half transparent while the player is in its trigger and opaque again once
        // the player has moved on.
        Assert.Equal(0.5f, see.tree.renderer.material.color.a);
        Play.Place(player, -9);
        Engine.Frames(2);
        Assert.Equal(1, see.tree.renderer.material.color.a);
        Assert.Equal(closer.entercolor, closer.hoodwood.renderer.material.color);
        // Inside the trapcloser the camera sits at offset (0, 0.5, -1) from the player; after the
        // player leaves it returns to (0, 2, -3).
        Assert.Equal(player.transform.position + new Vector3(0, 0.5f, -1), camera.position);
        Play.Place(player, 0);
        Engine.Frames(2);
        Assert.Equal(Color.white, closer.hoodwood.renderer.material.color);
        Assert.Equal(player.transform.position + new Vector3(0, 2, -3), camera.position);
    }
}
