/*
 * Menu scenes are driven through Play.Click, which names an object and one of its methods: scene 0
 * is the main menu, 1 the level select and 2 the game with its pause HUD. Fades are read on the
 * black cover, panels by whether GameObject.Find sees them, and scene changes through
 * Application.loadedLevel, which holds for the fade-out before it changes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuFadesInOpensPanelsDeletesDataQuitsAndStarts()
    {
        Play.Scene(0);
        var black = Play.Get<RawImage>("black");
        Play.Seconds(1.1f);
        // After 1.1 seconds the black cover has faded to alpha 0 and is switched off.
        Assert.False(black.enabled);
        Assert.Equal(0, black.color.a);
        foreach (var (open, close, panel) in new[] { ("OpionsButton", "opionBackmain", "options"), ("aboutButton", "aboutBackmain", "about") })
        {
            Assert.Null(GameObject.Find(panel));
            Play.Click("menu", open);
            Assert.NotNull(GameObject.Find(panel));
            Play.Click("menu", close);
            Assert.Null(GameObject.Find(panel));
        }
        PlayerPrefs.SetInt("LV2bestscore", 3000);
        Play.Click("menu", "deletedata");
        // deletedata resets the saved LV2bestscore to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("LV2bestscore"));
        Play.Click("menu", "QuitButton");
        Assert.True(Engine.quit);

        Play.Click("menu", "StartButton");
        // Half a second after Start the level is still 0 while the cover fades back in; level 1
        // loads within 30 more frames.
        Play.Seconds(0.5f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(black.enabled && black.color.a > 0.4f);
        Engine.RunUntil(() => Application.loadedLevel == 1, 30);
    }

    [Fact]
    public void LevelSelectFadesInSwitchesTabsOpensPanelsAndLoadsTheLevels()
    {
        Play.Scene(1);
        Play.Seconds(1.1f);
        Assert.False(Play.Get<RawImage>("black").enabled);
        Play.Click("select", "specialplanB");
        Assert.Null(GameObject.Find("chapter"));
        Assert.NotNull(GameObject.Find("special"));
        Play.Click("select", "chapterplanB");
        Assert.NotNull(GameObject.Find("chapter"));
        Assert.Null(GameObject.Find("special"));
        foreach (var panel in new[] { "lv1", "lv2", "lv3", "lv4", "lv5", "boss", "explan" })
        {
            Play.Click("select", panel + "open");
            Assert.NotNull(GameObject.Find(panel));
            Play.Click("select", panel + "back");
            Assert.Null(GameObject.Find(panel));
        }
        // Each loader runs in a freshly loaded scene 1, since a load leaves the select scene;
        // startgame takes the level number 5 as its argument.
        foreach (var (method, arg, level) in new (string, object, int)[] { ("lv1start", null, 2), ("lv2start", null, 3), ("bossstart", null, 4), ("startgame", 5, 5), ("back", null, 0) })
        {
            Play.Scene(1);
            Play.Seconds(1.1f);
            Play.Click("select", method, arg);
            Play.Seconds(0.5f);
            Assert.Equal(1, Application.loadedLevel);
            Engine.RunUntil(() => Application.loadedLevel == level, 30);
        }
    }
}

public class CardTests
{
    static bestscore Card(int level)
    {
        var card = new GameObject("card" + level).AddComponent<bestscore>();
        card.level = level;
        card.showscore = card.gameObject.AddComponent<Text>();
        card.star1 = new GameObject("star").AddComponent<Image>();
        card.star2 = new GameObject("star").AddComponent<Image>();
        card.star3 = new GameObject("star").AddComponent<Image>();
        card.lockM = new GameObject("lock" + level);
        return card;
    }

    [Fact]
    public void CardsShowTheSavedBestItsStarsAndUnlockAfterThePreviousLevel()
    {
        Play.Scene(0);
        PlayerPrefs.SetInt("LV2bestscore", 2500);
        // The score is saved before level 1 loads; one frame after the load and the two extra
        // cards, each card has filled in its text and stars.
        Engine.Load(1);
        var level2 = Card(3);
        var level3 = Card(4);
        Engine.Frame();
        var level1 = Play.Get<bestscore>("lv1card");
        Assert.Equal("2500", level1.showscore.text);
        // A best of 2500 lights two stars at alpha 1 and leaves the third dimmed at 0.2.
        Assert.Equal((1f, 1f, 0.2f), (level1.star1.color.a, level1.star2.color.a, level1.star3.color.a));
        Assert.Null(GameObject.Find("lock"));
        Assert.Equal("0", level2.showscore.text);
        Assert.Equal((0.2f, 0.2f, 0.2f), (level2.star1.color.a, level2.star2.color.a, level2.star3.color.a));
        Assert.Null(GameObject.Find("lock3"));
        // Level 3 is unlocked after a previous best of 2500, while level 4 stays locked after
        // level 3's best of 0.
        Assert.NotNull(GameObject.Find("lock4"));
    }
}

public class PauseTests
{
    [Fact]
    public void PauseMenuFadesInPausesResumesRestartsAndLeaves()
    {
        Play.Scene(2);
        var black = Play.Get<Image>("black");
        Play.Seconds(1.1f);
        Assert.False(black.enabled);
        Assert.Null(GameObject.Find("pausemenu"));
        Engine.Press("escape");
        Engine.Frame();
        Assert.True(pausemenu.pauseEnabled);
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(GameObject.Find("pausemenu"));
        Assert.True(Play.Get<Text>("paused").enabled);
        Play.Click("hud", "openopion");
        Assert.NotNull(GameObject.Find("options"));
        Play.Click("hud", "backopion");
        Assert.Null(GameObject.Find("options"));
        Engine.Press("escape");
        Engine.Frame();
        Assert.False(pausemenu.pauseEnabled);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("pausemenu"));
        Play.Click("hud", "pauseButton");
        Engine.Frame();
        Assert.True(pausemenu.pauseEnabled);
        // resume takes effect at once, with no frame run.
        Play.Click("hud", "resume");
        Assert.False(pausemenu.pauseEnabled);
        Assert.Equal(1, Time.timeScale);
        Play.Click("hud", "fastpath");
        // fastpath marks all of the level's goals done.
        Assert.True(LV1mission.isgoalall);

        var hud = GameObject.Find("hud");
        Play.Click("hud", "restart");
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        // Restart reloads scene 2, so the hud found afterwards is a new object.
        Assert.NotSame(hud, GameObject.Find("hud"));
        foreach (var (method, level) in new[] { ("nextlevel", 1), ("mainmenu", 0) })
        {
            Play.Scene(2);
            Play.Seconds(1.1f);
            Play.Click("hud", "pauseButton");
            Engine.Frame();
            Play.Click("hud", method);
            Play.Seconds(0.5f);
            // The level stays 2 for half a second of fade before nextlevel goes to 1 or mainmenu
            // to 0.
            Assert.Equal(2, Application.loadedLevel);
            Engine.RunUntil(() => Application.loadedLevel == level, 30);
        }
    }

    [Fact]
    public void AfterGameOverEscapeNoLongerPausesButTheButtonDoes()
    {
        Play.Scene(2);
        // Setting the static darkness.isgameover directly puts the game over without the darkness
        // trigger.
        darkness.isgameover = true;
        Engine.Press("escape");
        Engine.Frame();
        Assert.False(pausemenu.pauseEnabled);
        Play.Click("hud", "pauseButton");
        Engine.Frame();
        Assert.True(pausemenu.pauseEnabled);
    }
}

public class VolumeTests
{
    [Fact]
    public void MusicVolumeFollowsTheSlider()
    {
        Play.Scene(0);
        Play.Click("menu", "OpionsButton");
        Play.Get<Slider>("volume").value = 0.3f;
        Engine.Frame();
        // One frame after the slider moves, the menu music's volume equals it.
        Assert.Equal(0.3f, Play.Get<AudioSource>("menu").volume);
    }
}
