/*
 * Plays each of the game's jobs end to end on top of Play, which resets the game's statics,
 * captures console output and loads the first scene before every test. Tests drive the game with
 * Run's text commands (click, wait, swipe, back, show) and open scenes by build index with Open.
 * Slice, Throw and Flying put a scene's own prefab at the right edge of the view, swipe it, and
 * find live colliders by tag. Assertions read scene names, UI Text, PlayerPrefs,
 * AudioListener.volume, the game's static counters and sometimes the exact text Run captured.
 */
using System.Linq;
using Assets.Plugins.ButtonSoundsEditor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, played through the example's commands.</summary>
public class JobTests : Play
{
    [Fact]
    public void PlayNowOpensHome()
    {
        Assert.Equal("FirstScene", Scene);
        // The scene has still not changed 0.2 s after the click but has by 0.4 s, so PlayNowU's
        // scene change waits between those two times of game time.
        Run("click PlayNowU", "wait 0.2");
        Assert.Equal("FirstScene", Scene);
        Run("wait 0.2");
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void MusicButtonsMuteAndUnmuteInEveryScene()
    {
        Run("click MusicUON", "wait 0.4");
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Shown("MusicUON"));
        // Mute survives a scene change: in Home the on button is still hidden.
        Run("click PlayNowU", "wait 0.4");
        Assert.False(Shown("MusicUON"));
        Run("click MusicUOFF", "wait 0.4");
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Shown("MusicUON"));

        // The classic scene's pause panel has its own pair of music buttons, and they share the
        // same mute state.
        Open(2);
        Run("click PauseBTNU", "wait 0.4", "click MusicUON");
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Shown("MusicUON"));
        // Debug.Log and LogException write to Console.Error, so an empty capture proves that
        // unmuting from the pause panel logs nothing.
        var errors = new System.IO.StringWriter();
        System.Console.SetError(errors);
        Run("click MusicUOFF");
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Shown("MusicUON"));
        Assert.Equal("", errors.ToString());
    }

    [Fact]
    public void HomeButtonsShowAVideoAdFirst()
    {
        Open(1, false);
        // The ad line comes before the click sound; the sound prints only because the volume is
        // still 1.
        Assert.Equal("ad: video\nsound: click\n", Run("click ClassicU"));
        Run("wait 0.3");
        Assert.Equal("ClassicScenes", Scene);

        Open(1, false);
        Assert.StartsWith("ad: video", Run("click ArcadeU"));
        Run("wait 0.3");
        Assert.Equal("ArcadeScene", Scene);

        Open(1, false);
        // ExitU on Home quits at once, whereas in the first scene it opens ExitPanel (next test).
        Assert.Contains("quit", Run("click ExitU"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void BackKeyAndExitButtonShowTheExitPanel()
    {
        Run("back");
        Assert.True(Shown("ExitPanel"));
        Run("click NoU", "wait 0.3");
        Assert.False(Shown("ExitPanel"));
        Run("click ExitU", "wait 0.3");
        Assert.True(Shown("ExitPanel"));
        Assert.Contains("quit", Run("click OkU", "wait 0.3"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void IntroPanelHoldsSlicingAndTheClock()
    {
        Open(3, false);
        // After 2.3 s the intro panel is still up, the clock still reads 01:00, and a slice scores
        // nothing.
        Run("wait 2.3");
        Assert.True(Shown("FPanel"));
        Assert.Equal("01:00", Text("Timetext").text);
        Slice("Apple");
        Assert.Equal("0", Text("TotalFruitSlice").text);

        // By 2.6 s the panel is gone, the clock has started and slices count, which is why Open
        // waits 2.6 s.
        Run("wait 0.3");
        Assert.False(Shown("FPanel"));
        Assert.Equal("00:59", Text("Timetext").text);
        Slice("Apple");
        Assert.Equal("1", Text("TotalFruitSlice").text);

        Open(2);
        Slice("Bomb");
        // A restart brings the intro panel back, and with it the rule that slices do not score.
        Run("click GameOverRestartU", "wait 0.32");
        Assert.True(Shown("FPanel"));
        Slice("Apple");
        Assert.Equal("0", Text("TotalFruitSlice").text);
    }

    [Fact]
    public void FruitBombsAndPickupsRiseAndSpinAndPiecesFall()
    {
        Open(2, false);
        while (Flying("Apple").Length == 0) Run("wait 0.02");
        var apple = Flying("Apple")[0];
        Assert.Equal(-7f, apple.transform.position.y);
        Run("wait 1");
        Assert.Equal(-2f, apple.transform.position.y, 2);
        var made = Object.FindObjectsOfType<GameObject>().ToList();
        // Takes the object made right after the apple as its art, relying on objects being listed
        // in the order they were made; the collider object keeps no rotation while the art spins.
        var art = made[made.IndexOf(apple) + 1];
        Assert.Equal(Quaternion.identity, apple.transform.rotation);
        Assert.NotEqual(Quaternion.identity, art.transform.rotation);

        Run("wait 3");
        Assert.NotEmpty(Flying("Bomb"));
        var pickups = Object.FindObjectsOfType<GenrateFrezzObject>()[0].GenratedFruit;
        Assert.Contains(pickups, p => p.tag == "Frezz");

        // The piece is found straight after the slice at y 2; a second later it is below 1.6, so
        // pieces fall.
        Slice("Banana", 2);
        var piece = GameObject.Find("Banana_A(Clone)");
        Run("wait 1");
        Assert.True(piece.transform.position.y < 1.6f);
    }

    [Fact]
    public void ClassicSlicingScoresFreezesAndEndsOnABomb()
    {
        Open(2);
        Assert.Equal("sound: slice\n", Slice("Apple"));
        Slice("Orange");
        Assert.Equal("2", Text("TotalFruitSlice").text);
        // Best and the BESTCLASSSIC pref update one frame after the score does.
        Run("wait 0.02");
        Assert.Equal("2", Text("Best").text);
        Assert.Equal(2, PlayerPrefs.GetInt("BESTCLASSSIC"));

        Slice("Frezz");
        Assert.True(Text("Freeze").enabled);

        Slice("Bomb");
        Assert.True(Shown("GameOverPanel"));
        Assert.Equal("2", Text("TotalInPanel").text);
        Assert.Equal("2", Text("HighScoreText").text);
        // The click command reports the pause button as locked, so pausing is off once the game is
        // over.
        Assert.Equal("PauseBTNU is locked\n", Run("click PauseBTNU"));
        Run("wait 0.1");
        Assert.Empty(Flying("Apple").Concat(Flying("Banana")).Concat(Flying("Bomb")));
    }

    [Fact]
    public void FruitReachingTheTopIsCountedAndABombIsNot()
    {
        Open(2, false);
        // Thrown at y 5, an apple is gone 0.3 s later and MissObjectcounter goes from 1, its reset
        // value in Play, to 2; a bomb is removed the same way but not counted.
        var apple = Throw("Apple", 5);
        Run("wait 0.3");
        Assert.False(apple);
        Assert.Equal(2, NewScene.MissObjectcounter);

        var bomb = Throw("Bomb", 5);
        Run("wait 0.3");
        Assert.False(bomb);
        Assert.Equal(2, NewScene.MissObjectcounter);
    }

    [Fact]
    public void GameOverPanelRestartsOrGoesHome()
    {
        Open(2);
        Slice("Apple");
        Slice("Bomb");
        Run("click GameOverRestartU", "wait 0.3");
        Assert.Equal(0, TouchPosition.Total);
        Assert.Equal("ClassicScenes", Scene);
        Assert.False(Shown("GameOverPanel"));
        Run("wait 5");
        // After the restart, the spawners throw fruit again within 5 s.
        Assert.NotEmpty(Flying("Apple").Concat(Flying("Banana")).Concat(Flying("Orange")));

        Slice("Bomb");
        Run("click GameOverHomeU", "wait 0.3");
        Assert.Equal(("Home", 0, 1f), (Scene, TouchPosition.Total, Time.timeScale));
        // The 5.3 s covers the scene change plus the intro before spawning starts.
        Run("click ClassicU", "wait 5.3");
        Assert.NotEmpty(Flying("Apple").Concat(Flying("Banana")).Concat(Flying("Orange")));
    }

    [Fact]
    public void PauseStopsTimeAndClearsFruit()
    {
        Open(2);
        Slice("Apple");
        // The banana is thrown but not swiped, so it is still flying when the game is paused.
        Throw("Banana", 0);
        Run("click PauseBTNU", "wait 0.3");
        Assert.True(Shown("PausePanel"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(-10f, GameObject.FindWithTag("TouchObject").transform.position.z);
        // With timeScale 0 this wait adds no game time, yet the banana is cleared anyway; the
        // pause panel shows the score of 1.
        Run("wait 0.5");
        Assert.Empty(Flying("Banana"));
        Assert.Equal("1", Text("TotalInPausePanel").text);

        Run("click ResumeU", "wait 0.3");
        Assert.False(Shown("PausePanel"));
        Assert.Equal(1f, Time.timeScale);

        // PauseBTNP, a second pause button, also opens the panel, and its restart resets the score
        // and the time scale.
        Run("click PauseBTNP", "wait 0.3", "click PauseRestartU", "wait 0.3");
        Assert.Equal(("ClassicScenes", 0, 1f), (Scene, TouchPosition.Total, Time.timeScale));
        Assert.False(Shown("PausePanel"));

        Run("wait 1", "click PauseBTNU", "wait 0.3", "click PauseHomeU", "wait 0.3");
        Assert.Equal("Home", Scene);

        // The arcade scene's pause works the same: time stops and the pause panel's home button
        // leads to Home.
        Open(3);
        Run("click PauseBTNU", "wait 0.3");
        Assert.Equal(0f, Time.timeScale);
        Run("click PauseHomeU", "wait 0.3");
        Assert.Equal("Home", Scene);

        Open(2);
        Assert.Contains("quit", Run("click PauseBTNU", "wait 0.3", "click PauseExitU"));
    }

    [Fact]
    public void ArcadeSlicingScoresAndKeepsABestForEachLevel()
    {
        (int scene, string key, System.Func<int> total)[] levels =
        {
            (3, "BESTARCADE", () => TouchPosition1.Total),
            (4, "BESTARCADE1", () => TouchArcadeLevel1.Total),
            (5, "BESTARCADE2", () => TouchArcadeLevel2.Total),
        };
        foreach (var (scene, key, total) in levels)
        {
            Open(scene);
            // Twenty-five slices of the tag Grephs, spelled as the prefab has it.
            for (int i = 0; i < 25; i++) Slice("Grephs");
            Run("wait 0.02");
            Assert.Equal(25, PlayerPrefs.GetInt(key));
            Assert.Equal("25", Text("Best").text);
            // In arcade a bomb does not end the run but takes 10 points: 25 gives 15, a second
            // bomb 5, and two apples bring it to 7.
            Slice("Bomb");
            Assert.Equal("15", Text("TotalFruitSlice").text);
            Slice("Bomb");
            Slice("Apple");
            Slice("Apple");
            Assert.Equal(7, total());
            // A bomb at 7 gives 0, not -3, so the score stops at zero.
            Slice("Bomb");
            Assert.Equal("0", Text("TotalFruitSlice").text);
        }
    }

    [Fact]
    public void ArcadeClockRunsOutToTheResultPanel()
    {
        Open(3);
        // The clock already shows 00:59 once the intro is over.
        Assert.Equal("00:59", Text("Timetext").text);
        Object.FindObjectsOfType<TimeCounter>()[0].TimeLeft = 10.5f;
        for (int i = 0; i < 30; i++) Slice("Grephs");
        // After the thirty slices fewer than ten seconds are left, so the clock is red and at
        // scale 0.9.
        Assert.Contains("Timetext [Untagged] (0.00, 0.00, 0.00) \"00:09\" color RGBA(1.000, 0.000, 0.000, 1.000) scale (0.90, 0.90, 0.90)", Run("show"));

        Run("wait 10");
        Assert.True(Shown("TimeOutPanel"));
        Assert.Equal("00:00", Text("Timetext").text);
        // Thirty meets this level's mark of 30, so the level is complete and the next-level button
        // is enabled.
        Assert.Equal(("30", "30", "30"), (Text("TotalTextInPanel").text, Text("HighScoreTextInPanel").text, Text("GrandTotal").text));
        Assert.True(Text("LevelComplateText").enabled);
        Assert.False(Text("GameOverText").enabled);
        Assert.True(GameObject.Find("NextLevelbtn").GetComponent<Button>().interactable);
        Assert.Equal("PauseBTNU is locked\n", Run("click PauseBTNU"));
        Assert.False(Shown("Trail"));
        Assert.Empty(Object.FindObjectsOfType<MoveGameObject>());
    }

    [Fact]
    public void NextLevelCarriesTheTotalAndTheTimeOutPanelGoesHomeOrRestarts()
    {
        Open(3);
        for (int i = 0; i < 31; i++) Slice("Apple");
        RunOut();
        // Leaving for the next level shows an ad first; the new level shows the carried total of
        // 31 one frame after loading.
        Assert.StartsWith("ad: video", Run("click NextLevelbtn", "wait 0.3"));
        Assert.Equal("ArcadeLevel1", Scene);
        Run("wait 0.02");
        Assert.Equal("31", Text("TotalScore").text);

        Run("wait 2.6");
        // Seventy-five oranges meet level 4's mark, and the grand total becomes 31 + 75 = 106.
        for (int i = 0; i < 75; i++) Slice("Orange");
        RunOut();
        Assert.Equal("106", Text("GrandTotal").text);
        Run("click NextLevelbtn", "wait 0.32");
        Assert.Equal(("ArcadeLevel2", "106"), (Scene, Text("TotalScore").text));

        Run("wait 2.6");
        Slice("Apple");
        // One apple misses level 5's mark of 25; a restart keeps the level and the carried 106 but
        // resets the level's own score.
        RunOut();
        Run("click TimeOutRestartU", "wait 0.32");
        Assert.Equal(("ArcadeLevel2", 0, "106"), (Scene, TouchArcadeLevel2.Total, Text("TotalScore").text));
        Run("wait 2.6");
        RunOut();
        Run("click TimeOutHomeU", "wait 0.3");
        // Going home zeroes every arcade counter and the carried total.
        Assert.Equal(("Home", 0, 0, 0), (Scene, TouchPosition1.Total, TouchArcadeLevel1.Total, TotalSCoreCounterArcade.total_score));
    }

    [Fact]
    public void ButtonsAndPointerClickTriggersPlayTheClickSoundUnlessMuted()
    {
        Assert.Equal("sound: click\n", Run("click MusicUOFF"));
        // A bare object with a PointerClick entry and a ButtonClickSound plays its own clip, named
        // tap, when clicked.
        var tap = new GameObject("Tap");
        var trigger = tap.AddComponent<EventTrigger>();
        trigger.triggers.Add(new EventTrigger.Entry { eventID = EventTriggerType.PointerClick });
        var sound = tap.AddComponent<ButtonClickSound>();
        sound.AudioSource = tap.AddComponent<AudioSource>();
        sound.ClickSound = new AudioClip { name = "tap" };
        Assert.Equal("sound: tap\n", Run("click Tap"));

        Run("click MusicUON", "wait 0.3");
        // The click that unmutes happens while the volume is still 0, so it prints no sound.
        Assert.Equal("", Run("click MusicUOFF"));
    }

    void RunOut()
    {
        // Leaves 0.01 s on the clock and runs a few frames, so the clock reaches zero and the
        // time-out panel opens.
        Object.FindObjectsOfType<TimeCounter>()[0].TimeLeft = 0.01f;
        Run("wait 0.04");
    }
}
