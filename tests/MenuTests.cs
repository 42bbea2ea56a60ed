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
        Assert.Equal(0, PlayerPrefs.GetInt("LV2bestscore"));
        Play.Click("menu", "QuitButton");
        Assert.True(Engine.quit);

        Play.Click("menu", "StartButton");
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
