/*
 * Tests the HUD clock, rolling score, score bar and end-of-level summary in scene 2, and pollution
 * through TVOC. The clock takes 2 points a second off a time score of 1000. The final score adds
 * that time score to score.oldscore, and the best is kept in PlayerPrefs under LV2bestscore.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScoreTests
{
    [Fact]
    public void ClockScoreAndBarLeadToTheFinalScoreAndANewBest()
    {
        Play.Scene(2);
        var timer = Play.Get<specialTimer>("hud");
        var points = Play.Get<score>("hud");
        Play.Seconds(1.1f);
        Assert.Equal("0 : 0 : 1", timer.timer.text);
        // One second gives 1000 − 2 = 998, and rolling from 59:59 to an hour gives 1000 − 3600 ×
        // 2.
        Assert.Equal(998, timer.timescore);
        (timer.minute, timer.second) = (59, 59);
        Play.Seconds(1.1f);
        Assert.Equal("1 : 0 : 0", timer.timer.text);
        Assert.Equal(1000 - 3600 * 2, timer.timescore);
        (timer.hour, timer.minute, timer.second) = (0, 1, 0);

        score.oldscore = 1500;
        Play.Seconds(0.1f);
        // The shown value h climbs toward oldscore over frames rather than jumping to it.
        Assert.InRange(points.h, 1, 1499);
        Engine.RunUntil(() => points.scoretext.text == "score:1500", 100);
        var bar = Play.Get<Scrollbar>("scorebar");
        Assert.InRange(bar.size, 0.02f, 0.1f);
        var lit = Play.Get<scorebar>("scorebar");
        // Early on the bar is short, the first star lit and the second dark; ten seconds later the
        // bar settles at 0.5 for 1500.
        Assert.Equal((1f, 0f), (lit.star1.color.a, lit.star2.color.a));
        Play.Seconds(10);
        Assert.Equal(0.5f, bar.size);

        LV1mission.isgoalall = true;
        Play.Seconds(1.1f);
        var final = 1500 + timer.timescore;
        // The clock started at 60 s and ran about 10 to 12 more, so the time score lies between
        // 1000 − 2 × 72 and 1000 − 2 × 70.
        Assert.InRange(timer.timescore, 1000 - 72 * 2, 1000 - 70 * 2);
        Assert.Equal("score :" + final, points.finalscore.text);
        // With no best stored, the best reads 0 and the final score is saved as the new best, with
        // two stars lit.
        Assert.Equal("Best score :0", points.lastscore.text);
        Assert.Equal(final, PlayerPrefs.GetInt("LV2bestscore"));
        Assert.True(points.newhigh.activeSelf);
        Assert.Equal((true, true, 0f), (points.star1.color.a >= 1, points.star2.color.a >= 1, points.star3.color.a));
        Play.Click("hud", "getscore");
        // getscore shows the time score added once more to the final score.
        Assert.Equal((timer.timescore + final).ToString(), timer.getscoretext.text);
    }

    [Fact]
    public void FinalStarsFollowTheirBandsAndOnlyABetterScoreIsSaved()
    {
        foreach (var (total, stars) in new[] { (500, 0), (1500, 1), (2500, 2), (3500, 3) })
        {
            Play.Scene(2);
            PlayerPrefs.SetInt("LV2bestscore", 3000);
            var timer = Play.Get<specialTimer>("hud");
            (timer.basescore, timer.plusMultiply) = (0, 0);
            score.oldscore = total;
            Engine.Frame();
            LV1mission.isgoalall = true;
            Play.Seconds(1.1f);
            var points = Play.Get<score>("hud");
            // 500 lights no star, 1500 one, 2500 two and 3500 three; only 3500 beats the stored
            // 3000, is saved and shows newhigh.
            Assert.Equal(stars, new[] { points.star1, points.star2, points.star3 }.Count(star => star.color.a >= 1));
            Assert.Equal(System.Math.Max(total, 3000), PlayerPrefs.GetInt("LV2bestscore"));
            Assert.Equal(total > 3000, points.newhigh.activeSelf);
        }
    }
}

public class PollutionTests
{
    [Fact]
    public void PollutionRisesAndShowsAndTheDustAndLightsFollowIt()
    {
        Play.Scene(2);
        var dust = new GameObject("dust").AddComponent<ParticleSystem>();
        dust.gameObject.AddComponent<dustparticle>().Particle1 = dust;
        var lamp = new GameObject("lamp").AddComponent<Light>();
        lamp.intensity = 0.5f;
        var pulse = lamp.gameObject.AddComponent<mushlight>();
        (pulse.intensitymin, pulse.intensitymax) = (0.2f, 1);
        float top = 0, bottomAfterTop = 1;
        // 525 frames are 10.5 seconds of play.
        for (var i = 0; i < 525; i++)
        {
            Engine.Frame();
            top = System.Math.Max(top, lamp.intensity);
            if (top > 0.97f) bottomAfterTop = System.Math.Min(bottomAfterTop, lamp.intensity);
        }
        // Pollution reaches about 23.1, shown as 23 %, with the bar filled to 0.231–0.233 and a
        // dust emission rate of 23.
        Assert.InRange(TVOC.nowTVOC, 23.1f, 23.2f);
        Assert.Equal("23%", Play.Get<Text>("TVOC").text);
        Assert.InRange(Play.Get<Image>("TVOCbar").fillAmount, 0.231f, 0.233f);
        Assert.Equal(23, dust.emissionRate);
        Assert.True(top > 0.97f);
        // The lamp swings from near its maximum of 1 down below 0.25, close to its minimum of 0.2.
        Assert.True(bottomAfterTop < 0.25f);
    }

    [Fact]
    public void ATimeSeedHoldsPollutionAndItStopsAtItsMaximum()
    {
        Play.Scene(2);
        // With timeseed set pollution holds for a second; once it is cleared, pollution climbs and
        // stops at the lowered maximum of 21.
        TVOC.timeseed = true;
        var held = TVOC.nowTVOC;
        Play.Seconds(1);
        Assert.Equal(held, TVOC.nowTVOC);
        TVOC.timeseed = false;
        Play.Get<TVOC>("hud").maxTVOC = 21;
        Play.Seconds(5);
        Assert.Equal(21, TVOC.nowTVOC);
    }
}
