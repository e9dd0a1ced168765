using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, as in the engine, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a new run of the example from a known state: the game's statics as at launch,
/// the first scene loaded, and what the game prints captured.
/// </summary>
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        TouchPosition.Total = TouchPosition1.Total = TouchArcadeLevel1.Total = TouchArcadeLevel2.Total = 0;
        TotalSCoreCounterArcade.total_score = 0;
        TouchPosition.FREEZObject = DestroyedObject.GODestroyed = TransAlpha.GAMEOVER = false;
        PauseScript.CLassic_To_Pause = HomeScene.Sound_ON_OFF = false;
        NewScene.MissObjectcounter = 1;
        GenrateBombInClassic.DelyTime = 5;
        Console.SetOut(output);
        Game.Load();
    }

    /// <summary>Runs the example's commands and returns what they printed.</summary>
    protected string Run(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var command in commands) Game.Command(command);
        return output.ToString().Substring(from);
    }

    /// <summary>Opens a scene by build index, as a scene change does, and plays past its intro panel.</summary>
    protected void Open(int buildIndex, bool pastIntro = true)
    {
        SceneManager.LoadScene(buildIndex);
        Run("wait 0.02");
        if (pastIntro) Run("wait 2.6");
        Assert.Equal(pastIntro, DestroyedObject.GODestroyed);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static bool Shown(string name) => GameObject.Find(name) != null;
    protected static Text Text(string name) => GameObject.Find(name).GetComponent<Text>();

    protected static GameObject[] Flying(string tag) =>
        UnityEngine.Object.FindObjectsOfType<Collider2D>().Select(c => c.gameObject).Where(o => o.tag == tag).ToArray();

    /// <summary>
    /// Throws one of the scene's own prefabs (the one its spawners use for the tag) in at the right
    /// edge of the view, where no spawner reaches, and swipes at it.
    /// </summary>
    protected string Slice(string tag, float y = 0)
    {
        Throw(tag, y);
        return Run($"swipe 8.7 {y}");
    }

    protected static GameObject Throw(string tag, float y)
    {
        var prefab = UnityEngine.Object.FindObjectsOfType<GenrateGameObject>().Select(s => s.GenratedFruit)
            .Concat(UnityEngine.Object.FindObjectsOfType<GenrateFrezzObject>().SelectMany(s => s.GenratedFruit))
            .Concat(UnityEngine.Object.FindObjectsOfType<GenrateBombInClassic>().Select(s => s.GenratedFruit))
            .Concat(UnityEngine.Object.FindObjectsOfType<GenrateBombObjrct>().Select(s => s.GenratedFruit))
            .First(p => p.tag == tag);
        return UnityEngine.Object.Instantiate(prefab, new Vector3(8.7f, y, 0), Quaternion.identity);
    }
}
