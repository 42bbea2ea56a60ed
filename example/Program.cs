using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game on the engine stand-in and plays it through as a player would: the main menu, level
/// select, level 1 to its final panel, and back to the level card with the saved best.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Load(0);
        ToLevelSelect();
        Click("select", "lv1start");
        Engine.RunUntil(() => Application.loadedLevel == 2);
        Engine.Frame();
        Say("level 1: " + Hud());

        var player = GameObject.Find("player");
        var ctrl = player.GetComponent<Dplayctrl>();
        ctrl.V = 1;
        Engine.RunUntil(() => player.transform.position.x >= 8.5f);
        ctrl.V = 0;
        Say("walked right over the seeds: " + Hud());

        var monster = GameObject.Find("monster").GetComponent<monsterHP>();
        while (monster.msHP > 0)
        {
            Engine.Press("q");
            Engine.Frames(60);
            Say("Q at the monster, its HP " + monster.msHP + ": " + Hud());
        }
        Engine.RunUntil(() => GameObject.Find("monster") == null);
        Say("the monster is gone: " + Hud());

        ctrl.V = 1;
        Engine.RunUntil(() => LV1mission.isgoalall);
        Say("into the pass: " + Hud());
        Engine.RunUntil(() => GameObject.Find("finalpanel") != null);
        Engine.Frame();
        Say("final panel: " + Text("finalscore") + ", " + Text("lastscore") + (GameObject.Find("newhigh") != null ? ", new high" : ""));

        Click("hud", "mainmenu");
        Engine.RunUntil(() => Application.loadedLevel == 0);
        ToLevelSelect();
        Click("select", "back");
        Engine.RunUntil(() => Application.loadedLevel == 0);
        Engine.Frames(60);
        Click("menu", "QuitButton");
        Say(Engine.quit ? "quit" : "still running");
    }

    /// <summary>
    /// From the main menu as it loads: its fade-in, Start, and the level select once it has faded in.
    /// </summary>
    static void ToLevelSelect()
    {
        Engine.Frames(60);
        Say("main menu");
        Click("menu", "StartButton");
        Engine.RunUntil(() => Application.loadedLevel == 1);
        Engine.Frames(60);
        Say("level select: " + Card());
    }

    static void Say(string step) => Console.WriteLine("== " + step);

    /// <summary>
    /// A button click: the message the button sends.
    /// </summary>
    static void Click(string target, string method) => GameObject.Find(target).SendMessage(method);

    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    static string Hud() => "HP " + HP.HPf + ", " + Text("mission1") + ", " + Text("mission2") + ", TVOC " + Text("TVOC") + ", " + Text("score") + ", time " + Text("timer") + ", " + Text("missiongoal");

    static string Card()
    {
        var card = GameObject.Find("lv1card").GetComponent<bestscore>();
        return "level 1 best " + card.showscore.text + ", stars " + card.star1.color.a + " " + card.star2.color.a + " " + card.star3.color.a;
    }
}
