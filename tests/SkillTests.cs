/*
 * Exercises the player's skill component in scene 2: Q and its cooldown, shown by
 * skillQ.fillAmount, and Q's hit effects. It also covers W through the WB message, the doubled Q,
 * and E, which holds the player still while it heals. Each key is pressed for one frame, and
 * results are counted by object name.
 */
using UnityEngine;
using Xunit;

public class SkillTests
{
    [Fact]
    public void SkillsFireOncePerCooldownAndDoWhatTheyDo()
    {
        Play.Scene(2);
        var skills = GameObject.Find("player").GetComponent<skill>();
        Engine.Press("q");
        Engine.Frame();
        // One press spawns one Q and one Quse.
        Assert.Equal(1, Play.Count("Q"));
        Assert.Equal(1, Play.Count("Quse"));
        // The player's Update keeps the key for the next physics step, which plays the animation.
        Engine.Frame();
        Assert.True(skills.ctrl.anim.GetBool("q"));
        Engine.Press("q");
        Engine.Frame();
        // A second press inside the cooldown adds no Q, with the cooldown image nearly empty; a
        // second later it is full again and Quse is gone.
        Assert.Equal(1, Play.Count("Q"));
        Assert.True(skills.skillQ.fillAmount < 0.1f);
        Play.Seconds(1);
        Assert.Equal(1, skills.skillQ.fillAmount);
        Assert.True(skill.isq);
        Assert.Null(GameObject.Find("Quse"));

        // On the monster, the shared hit effect; on anything else, Q's own.
        Engine.RunUntil(() => Play.Count("Q") == 0);
        Assert.NotNull(GameObject.Find("Qcoll"));
        Assert.Null(GameObject.Find("Qspark"));
        // A wall at x 3 in the shot's path makes the next Q produce Qspark instead.
        var wall = new GameObject("wall");
        wall.AddComponent<Collider>();
        wall.transform.position = new Vector3(3, 0.5f, -2.97f);
        Engine.Press("q");
        Engine.Frame();
        Engine.RunUntil(() => Play.Count("Q") == 0);
        Assert.NotNull(GameObject.Find("Qspark"));

        Play.Click("player", "WB");
        Engine.RunUntil(() => GameObject.Find("Weffect") != null);
        // W is gone once Weffect appears, and the effect grows past 5 in height within 0.2 s and
        // is removed by 3.8 s.
        Assert.Null(GameObject.Find("W"));
        var effect = GameObject.Find("Weffect");
        Play.Seconds(0.2f);
        Assert.True(effect.transform.localScale.y > 5);
        Play.Seconds(3.6f);
        Assert.Null(GameObject.Find("Weffect"));

        skills.isDoubleQ = true;
        Engine.Press("q");
        Engine.Frame();
        // With isDoubleQ one press spawns two Q.
        Assert.Equal(2, Play.Count("Q"));

        var player = skills.gameObject;
        HP.HPf = 1000;
        Engine.Press("e");
        Engine.Frames(2);
        Assert.True(skill.usingE);
        player.GetComponent<Dplayctrl>().V = 1;
        var x = player.transform.position.x;
        Play.Seconds(1);
        // During E, HP rises about 300 in a second from 1000, V does not move the player and it
        // faces −z; about 3 s in, E ends, its object goes and walking resumes.
        Assert.InRange(HP.HPf, 1290, 1310);
        Assert.Equal(x, player.transform.position.x);
        Assert.Equal(-1, Play.Facing(player).z, 3);
        Play.Seconds(2.1f);
        Assert.False(skill.usingE);
        Assert.Null(GameObject.Find("E"));
        Assert.True(player.transform.position.x > x);
    }

    [Fact]
    public void QCooldownIsInSeconds()
    {
        Play.Scene(2);
        // With a 2-second cooldown, a press after 1 s adds nothing, and a press at 2.1 s adds a
        // second Q.
        GameObject.Find("player").GetComponent<skill>().skillQCD = 2;
        Engine.Press("q");
        Play.Seconds(1);
        Assert.Equal(1, Play.Count("Q"));
        Engine.Press("q");
        Play.Seconds(1.1f);
        Assert.Equal(1, Play.Count("Q"));
        Engine.Press("q");
        Engine.Frame();
        Assert.Equal(2, Play.Count("Q"));
    }
}
