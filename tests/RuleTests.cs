/*
 * Checks the numbers that the jobs rest on, with each case set at or beside its boundary through
 * the game's static counters and the clock. The cases are the arcade pass marks, the clock's
 * format and last-ten-seconds pulse, the classic bomb gap bands, the freeze's length and an empty
 * swipe. Like JobTests, it builds on Play and advances game time with wait commands.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The rules that the jobs rest on, related cases in one test.</summary>
public class RuleTests : Play
{
    [Fact]
    public void ArcadeResultPassesAtEachLevelsMarkAndFailsBelowIt()
    {
        (int scene, int mark, Action<int> score)[] levels =
        {
            (3, 30, s => TouchPosition1.Total = s),
            (4, 75, s => TouchArcadeLevel1.Total = s),
            (5, 25, s => TouchArcadeLevel2.Total = s),
        };
        foreach (var (scene, mark, score) in levels)
            foreach (var total in new[] { mark - 1, mark })
            {
                // Later levels add their score to the total carried in TouchPosition1.Total; for
                // example, at level 4 a score of 75 gives a grand total of 40 + 75 = 115, while 74
                // fails and leaves 40.
                int before = scene == 3 ? 0 : 40;
                TouchPosition1.Total = before;
                // The loop reuses one run, so the counters it does not set must be reset by hand.
                TouchArcadeLevel1.Total = TouchArcadeLevel2.Total = 0;
                Open(scene);
                // The score is set after Open so that it is the level's score when the clock runs
                // out.
                score(total);
                Object.FindObjectsOfType<TimeCounter>()[0].TimeLeft = 0.01f;
                Run("wait 0.04");
                bool pass = total >= mark;
                Assert.Equal(total.ToString(), Text("TotalTextInPanel").text);
                Assert.Equal((pass, !pass), (Text("LevelComplateText").enabled, Text("GameOverText").enabled));
                Assert.Equal(pass, GameObject.Find("NextLevelbtn").GetComponent<Button>().interactable);
                Assert.Equal((pass ? before + total : before).ToString(), Text("GrandTotal").text);
            }
    }

    [Fact]
    public void ClockShowsMinutesAndSecondsAndPulsesRedInTheLastTenSeconds()
    {
        Open(4);
        var clock = Object.FindObjectsOfType<TimeCounter>()[0];
        var text = Text("Timetext");
        (float left, string shown, bool red, float scale)[] steps =
        {
            (125.72f, "02:05", false, 1), (10.52f, "00:10", false, 1), (9.52f, "00:09", true, 0.9f), (8.52f, "00:08", true, 1),
        };
        foreach (var (left, shown, red, scale) in steps)
        {
            clock.TimeLeft = left;
            Run("wait 0.02");
            Assert.Equal((shown, red, scale), (text.text, text.color == Color.red, text.transform.localScale.x));
        }
    }

    [Fact]
    public void ClassicBombGapShrinksWithTheScoreAndHomeOrRestartPutItBack()
    {
        Open(2);
        (int score, float gap)[] bands =
        {
            (49, 5), (50, 4), (76, 3), (101, 2.5f), (126, 2), (151, 1.5f), (176, 1), (276, 0.7f), (376, 0.5f), (10000, 0.5f),
        };
        foreach (var (score, gap) in bands)
        {
            TouchPosition.Total = score;
            Run("wait 0.02");
            Assert.Equal(gap, GenrateBombInClassic.DelyTime);
        }

        Slice("Bomb");
        Run("click GameOverRestartU", "wait 0.3");
        Assert.Equal(5, GenrateBombInClassic.DelyTime);
        Run("wait 2.6");
        // A score of 130 falls in the band that gives 2, and the gap has changed by the time the
        // bomb ends the run; going home and back puts it to 5 again.
        TouchPosition.Total = 130;
        Slice("Bomb");
        Assert.Equal(2, GenrateBombInClassic.DelyTime);
        Run("click GameOverHomeU", "wait 0.3", "click ClassicU", "wait 0.4");
        Assert.Equal(5, GenrateBombInClassic.DelyTime);
    }

    [Fact]
    public void FreezeSlowsFruitForFiveSecondsThenClears()
    {
        Open(2);
        Slice("Frezz");
        var apple = Throw("Apple", -3);
        // While frozen, an apple rises only about 1 unit in a second.
        Run("wait 1");
        Assert.Equal(-2f, apple.transform.position.y, 1);
        Assert.True(TouchPosition.FREEZObject);
        Assert.True(Text("Freeze").enabled);

        // The freeze ends after about 5 s, and the apple then rises about 1 unit in 0.2 s, its
        // normal rate of 5 per second.
        Run("wait 4.1");
        Assert.False(TouchPosition.FREEZObject);
        Assert.False(Text("Freeze").enabled);
        float y = apple.transform.position.y;
        Run("wait 0.2");
        Assert.Equal(y + 1, apple.transform.position.y, 1);
    }

    [Fact]
    public void SwipeOverEmptySpaceScoresNothingAndIsSilent()
    {
        Open(2);
        // The four numbers give the swipe's start and end; crossing nothing prints nothing and
        // scores nothing, and the trail ends at the end point at z -2.
        Assert.Equal("", Run("swipe 8.7 0 8.7 -1"));
        Assert.Equal(0, TouchPosition.Total);
        var trail = GameObject.Find("Trail").transform.position;
        Assert.Equal((8.7f, -1f, -2f), ((float)Math.Round(trail.x, 3), (float)Math.Round(trail.y, 3), trail.z));
    }
}
