/*
 * Drives level scene 2 through its mission goals. Walking the player right collects the seeds.
 * Setting the kill counter completes the second mission. The level then ends: the player loses its
 * controls and turns to −z, the win clip plays, and three seconds later a final panel appears with
 * time stopped. A second test checks that zero HP ends only a level whose goal script has Slevel
 * set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    [Fact]
    public void SeedsAndKillsReachTheirGoalsAndThePassEndsTheLevel()
    {
        Play.Scene(2);
        var player = GameObject.Find("player");
        player.GetComponent<Dplayctrl>().V = 1;
        Engine.RunUntil(() => player.transform.position.x >= 7);
        Assert.Null(GameObject.Find("seed"));
        Assert.Equal("3/3種子", Play.Get<Text>("mission1").text);
        // All seeds bring the score to 1000, and the second mission adds 1500 more, to 2500.
        Assert.Equal(1000, score.oldscore);
        LV1mission.nowmission2 = 1;
        Play.Seconds(1);
        Assert.Equal("1/1怪物", Play.Get<Text>("mission2").text);
        Assert.Equal(2500, score.oldscore);
        var message = Play.Get<Text>("missiongoal");
        Assert.Equal("Mission 2 Goal !!", message.text);
        Assert.True(message.color.a > 0.4f);

        Engine.RunUntil(() => LV1mission.isgoalall);
        Engine.Frame();
        Assert.Equal("All Mission Goal !!", message.text);
        Assert.Null(player.GetComponent<Dplayctrl>());
        Assert.Null(player.GetComponent<skill>());
        Assert.Equal(-1, Play.Facing(player).z, 3);
        var win = Play.Get<AudioSource>("goal");
        Assert.True(win.isPlaying);
        Assert.Equal("win", win.clip.name);
        // The final panel only exists after the 3-second wait that follows.
        Assert.Null(GameObject.Find("finalpanel"));
        Play.Seconds(3);
        Assert.NotNull(GameObject.Find("finalpanel"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void DeathEndsOnlyAnSlevel()
    {
        Play.Scene(2);
        HP.HPf = 0;
        Engine.Frame();
        // With Slevel still false, the player's death leaves the level running.
        Assert.False(LV1mission.isgoalall);
        Play.Get<missiongoal>("goal").Slevel = true;
        Engine.Frame();
        Assert.True(LV1mission.isgoalall);
    }
}
