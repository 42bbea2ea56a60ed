/*
 * Checks the monster, its health and the tree boss in scene 2 through HP.HPf, monsterHP.msHP and
 * objects counted by name. The monster and devil tests read damage from steps in player HP. The
 * health tests follow a kill into the missions, the pollution and the score. The boss test builds
 * a boss from bare objects and drives its attacks with SendMessage.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MonsterTests
{
    [Fact]
    public void MonsterTurnsWalksShootsFogsAndHurtsOnTouch()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var monster = GameObject.Find("monster");
        monster.GetComponent<monsterAI>().skillCD = 3;
        monster.transform.rotation = Quaternion.Euler(0, 90, 0);
        Play.Place(player, 8.5f);
        Engine.Frame();
        // With the player at 8.5, left of the monster at 12, the monster turns to face −x but does
        // not yet move.
        Assert.Equal(-1, Play.Facing(monster).x, 3);
        Assert.Equal(12, monster.transform.position.x);

        Play.Place(player, 9.5f);
        Engine.RunUntil(() => Play.Count("mushroom") == 1, 100);
        // One unit closer, the monster has walked left of 11.5 by the time its first mushroom
        // appears.
        Assert.True(monster.transform.position.x < 11.5f);
        Engine.RunUntil(() => Play.Count("mushroom") == 0, 100);
        // Once the mushroom is gone HP stands at 9800; touching below costs another 100 and the
        // fog about 200 a second.
        Assert.Equal(9800, HP.HPf);

        // Half a unit from the monster counts as touching it.
        Play.Place(player, monster.transform.position.x - 0.5f);
        Engine.Frame();
        Assert.Equal(9700, HP.HPf);
        Assert.True(Dplayctrl.ishurt);
        Engine.RunUntil(() => GameObject.Find("fog") != null, 200);
        Play.Seconds(1);
        // One second in the fog takes about 200 more, to roughly 9500; the range allows for frame
        // timing.
        Assert.InRange(HP.HPf, 9490, 9510);
        Play.Seconds(1.1f);
        // The fog is gone about 2.1 seconds after it appeared.
        Assert.Null(GameObject.Find("fog"));
    }

    [Fact]
    public void MushroomProjectileHitsOnceAndFadesAfterItsTime()
    {
        Play.Scene(2);
        // Of the two mushrooms, one hits and is removed, while the one at x 5, given a Renderer,
        // fades once its time runs out.
        Play.Trigger<mushroomskill>("mushroom", 0);
        Play.Trigger<mushroomskill>("mushroom", 5).gameObject.AddComponent<Renderer>();
        Play.Seconds(0.5f);
        // 9800 after half a second means a single 200 hit, not one per frame of overlap.
        Assert.Equal(9800, HP.HPf);
        Assert.Equal(1, Play.Count("mushroom"));
        Play.Seconds(1.1f);
        Assert.Equal(0, Play.Count("mushroom"));
    }

    [Fact]
    public void DevilBacksOffAndHurtsOnTouchAndOddflowerFiresOncePerCooldown()
    {
        Play.Scene(2);
        // Copies of this prefab are counted below by the name shot.
        var shot = Engine.Prefab(new GameObject("shot"));
        var devil = new GameObject("devil");
        devil.transform.position = new Vector3(0.9f, 0, -2.97f);
        devil.AddComponent<Collider>();
        devil.AddComponent<AudioSource>();
        var ai = devil.AddComponent<DevilAI>();
        ai.anim = devil.AddComponent<Animator>();
        ai.skill = shot;
        ai.skilltarget = devil.transform;
        Play.Seconds(0.2f);
        // Within 0.2 s the devil touches the player once for 100, steps back to x between 1 and
        // 1.1 and fires one shot.
        Assert.Equal(9900, HP.HPf);
        Assert.InRange(devil.transform.position.x, 1, 1.1f);
        Assert.Equal(1, Play.Count("shot"));

        var flower = new GameObject("flower").AddComponent<oddflowerAI>();
        flower.transform.position = new Vector3(-1.5f, 0, -2.97f);
        flower.anim = flower.gameObject.AddComponent<Animator>();
        flower.skill = shot;
        flower.skilltarget = flower.transform;
        flower.skillCD = 1;
        Play.Seconds(2.1f);
        // Over 2.1 s with a 1-second cooldown the total reaches 4 shots, while the flower stays at
        // x −1.5.
        Assert.Equal(4, Play.Count("shot"));
        Assert.Equal(-1.5f, flower.transform.position.x);
    }
}

public class MonsterHealthTests
{
    [Fact]
    public void QAndWHitsTakeTheirDamageAndDeathCountsOnce()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var monster = GameObject.Find("monster");
        var life = monster.GetComponent<monsterHP>();
        Play.Place(player, 9);
        Engine.Press("q");
        Engine.Frame();
        Engine.RunUntil(() => Play.Count("Q") == 0);
        // One Q hit leaves the monster at 500.
        Assert.Equal(500, life.msHP);

        // With recover set the kill leaves one recovereffect; the fast-death test, where Scene has
        // cleared the flag, leaves none.
        item_recover.recover = true;
        var tvoc = TVOC.nowTVOC;
        Engine.Press("w");
        Engine.Frame();
        Engine.RunUntil(() => life.msHP <= 0);
        // The W hit takes the monster from 500 to −300, 800 damage; the 10 frames after let the
        // death handling run.
        Assert.Equal(-300, life.msHP);
        Engine.Frames(10);
        Assert.Equal((1, 1), (LV1mission.nowmission2, LV1mission.nowmission3));
        // A kill cuts pollution to 90 % of its value, and the extra 0.5 allows for its rise during
        // those frames.
        Assert.InRange(TVOC.nowTVOC, tvoc * 0.9f, tvoc * 0.9f + 0.5f);
        // 1500 from the second mission, as in the mission test, plus 200.
        Assert.Equal(200 + 1500, score.oldscore);
        Assert.False(monster.GetComponent<Collider>().enabled);
        Assert.True(monster.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(1, Play.Count("recovereffect"));
        Engine.Frames(20);
        Assert.Null(GameObject.Find("monster"));
        // Twenty more frames remove the monster, but the counter stays at 1, so the kill counts
        // once.
        Assert.Equal(1, LV1mission.nowmission2);
    }

    [Fact]
    public void TheEAreaHurtsPerSecondAndFastDeathGoesAtOnce()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        var life = GameObject.Find("monster").GetComponent<monsterHP>();
        // With fastdeath the monster is removed as soon as msHP reaches zero.
        life.fastdeath = true;
        Play.Place(player, 10.8f);
        Engine.Press("e");
        Engine.Frames(3);
        var hp = life.msHP;
        Play.Seconds(0.1f);
        // Five frames inside the E area take about 180.
        Assert.InRange(hp - life.msHP, 179, 181);
        Engine.RunUntil(() => life.msHP <= 0);
        Assert.Null(GameObject.Find("monster"));
        Assert.Equal(0, Play.Count("recovereffect"));
    }
}

public class BossTests
{
    [Fact]
    public void TreeBossAttacksThePlayerInItsRange()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        // A 4-unit trigger at x −5 is the boss's range; its bar starts inactive, so Find returns
        // null until the player enters.
        var range = Play.Trigger<tree_attackrange>("range", -5, 0, 4);
        range.barG = new GameObject("bossbar");
        range.barG.SetActive(false);
        var boss = new GameObject("boss");
        var tree = boss.AddComponent<treeBoss>();
        tree.bossanim = boss.AddComponent<Animator>();
        tree.hitmain = boss.AddComponent<AudioSource>();
        tree.attackrange = range;
        tree.skill1pos = new GameObject("root").transform;
        tree.skill1pos.position = new Vector3(-4, 0, -2.97f);
        // Each attack prefab is a trigger box at x 0 with its script, and attack3 spawns the cans
        // prefab.
        tree.skill1 = Engine.Prefab(Play.Trigger<treebossattack1>("attack1", 0).gameObject);
        tree.skill2 = Engine.Prefab(Play.Trigger<treebossattack2>("attack2", 0).gameObject);
        var cans = Play.Trigger<treea3cans>("cans", 0);
        cans.gameObject.AddComponent<Renderer>();
        var attack3 = new GameObject("attack3").AddComponent<treebossattack3>();
        attack3.skill = Engine.Prefab(cans.gameObject);
        tree.skill3 = Engine.Prefab(attack3.gameObject);
        Engine.Frame();
        Assert.Null(GameObject.Find("bossbar"));

        Play.Place(player, -5);
        Engine.Frame();
        Assert.NotNull(GameObject.Find("bossbar"));
        // Within 160 frames in range the boss has exactly one of its three attack bools set.
        Engine.RunUntil(() => new[] { "attack1", "attack2", "attack3" }.Count(tree.bossanim.GetBool) == 1, 160);

        // Called by name, attack1 appears at the root's x −4 and costs 1000.
        boss.SendMessage("attack1");
        Engine.Frames(2);
        Assert.Equal(-4, GameObject.Find("attack1").transform.position.x);
        Assert.Equal(9000, HP.HPf);
        boss.SendMessage("attack2");
        Play.Seconds(1);
        // attack2 takes about 500 over its first second and is gone by 1.6 s.
        Assert.InRange(HP.HPf, 8490, 8510);
        Play.Seconds(0.6f);
        Assert.Null(GameObject.Find("attack2"));
        var hp = HP.HPf;
        boss.SendMessage("attack3");
        Engine.Frames(3);
        // attack3 removes itself within 3 frames, leaving cans at height 1 that cost 500 and
        // vanish within 3.6 s.
        Assert.Null(GameObject.Find("attack3"));
        Assert.Equal(1, GameObject.Find("cans").transform.position.y);
        Assert.Equal(hp - 500, HP.HPf);
        Play.Seconds(3.6f);
        Assert.Null(GameObject.Find("cans"));

        // Leaving the range hides the bar and clears range.attack.
        Play.Place(player, 0);
        Engine.Frame();
        Assert.Null(GameObject.Find("bossbar"));
        Assert.False(range.attack);
    }
}
