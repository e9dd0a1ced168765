/*
 * Builds the game's scenes in code. Register adds six builders to the engine: two menus at build
 * indices 0 and 1, and four play scenes at 2 to 5, each starting with Begin. The helpers make
 * objects through Obj, which records each one by name in a case-insensitive map. Play ends by
 * running Fill over the active scripts, which links their empty public fields to objects of the
 * same name. So every object those fields should reach must be made before that call.
 */
using System;
using System.Collections.Generic;
using Assets.Plugins.ButtonSoundsEditor;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's six scenes, made from the real scripts as the engine's scene files would make them:
/// named objects, tags, texts, prefabs and button wiring. Missing art is a named, empty object.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Maps each name to its object for the scene being built; a second object with the same name
    /// replaces the first.
    /// </summary>
    static Dictionary<string, GameObject> named;
    static GameObject prefabs;

    public static void Register()
    {
        Engine.AddScene("FirstScene", () => Menu(false));
        Engine.AddScene("Home", () => Menu(true));
        for (int level = 2; level <= 5; level++)
        {
            // This is a copy per pass: the lambda captures this variable, while the loop variable
            // ends at 6.
            int index = level;
            Engine.AddScene(new[] { "ClassicScenes", "ArcadeScene", "ArcadeLevel1", "ArcadeLevel2" }[level - 2], () => Play(index));
        }
    }

    // Every scene: the camera, and an inactive holder that keeps prefabs out of the scene.
    static void Begin()
    {
        // A new map per scene keeps Fill from reaching objects of the previous scene.
        named = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        Obj("Main Camera", tag: "MainCamera", z: -10).AddComponent<Camera>();
        prefabs = new GameObject("Prefabs");
        // The holder is inactive, so everything under it is skipped by Find and FindObjectsOfType,
        // and so by the frame's Start, Update and trigger checks. Copies made by Instantiate have
        // no parent, so they run.
        prefabs.SetActive(false);
    }

    // Scene 0 (first scene) and scene 1 (home).
    static void Menu(bool home)
    {
        Begin();
        var sound = Add<HomeScene>("HomeScene");
        var pause = Add<PauseScript>("PauseScript");
        var exit = Add<Exit>("Exit");
        // The home scene wires its buttons to NewScene; the first scene wires Play Now to the
        // sound script and Exit to the pause script.
        if (home)
        {
            var next = Add<NewScene>("NewScene");
            Btn("ClassicU", null, next.LevelClassic);
            Btn("ArcadeU", null, next.LevelArcade);
            Btn("ExitU", null, next.ExitFunction);
        }
        else
        {
            Btn("PlayNowU", null, sound.HomeSceneFunction);
            Btn("ExitU", null, pause.ExitFromHome);
        }
        Btn("MusicUON", null, sound.SoundUFirstScene);
        Btn("MusicUOFF", null, sound.SoundPFirstScene);
        // This field is linked directly, as Menu never calls Fill.
        sound.MusicUON = named["MusicUON"];
        var panel = Panel("ExitPanel");
        Btn("OkU", panel, pause.ExitYes);
        Btn("NoU", panel, pause.ExitNo);
        exit.ExitPanel = pause.PausePanel = panel;
    }

    // Scene 2 (classic) and scenes 3 to 5 (arcade and its two levels).
    static void Play(int level)
    {
        Begin();
        bool classic = level == 2;
        var trail = Obj("Trail", tag: "TouchObject", z: -2);
        trail.AddComponent<AudioSource>();
        // The pieces sit under the inactive holder, so their ObjectFaller scripts neither run nor
        // get filled until copied.
        foreach (var piece in new[] { "Apple", "ASlice", "Banana_A", "BSlice", "Bomb", "Grephs", "Orange", "OSlice", "Pineapple_A", "PSlice", "Strawberry", "SSlice", "Watermelon", "WSlice" })
            Obj(piece, prefabs).AddComponent<ObjectFaller>();
        foreach (var splash in new[] { "Apple", "Banana", "Grephs", "Orange", "Pineapple", "Strawberry", "Strabarry", "Watermelon" })
            Obj("Splesh" + splash, prefabs);
        Txt("TotalFruitSlice");
        Txt("Best");
        Txt("Freeze", null, "Freeze").enabled = false;

        foreach (var name in new[] { "Apple", "Banana", "Grephs", "Orange", "Pineapple", "Strawberry", "Watermelon" })
            Add<GenrateGameObject>(name + "Spawner", -7).GenratedFruit = Fruit(name);
        if (classic) Add<GenrateBombInClassic>("BombSpawner", -7).GenratedFruit = Fruit("Bomb");
        else Add<GenrateBombObjrct>("BombSpawner", -7).GenratedFruit = Fruit("Bomb");
        // The freeze spawner holds six prefabs; the last is named FreezObject with the tag Frezz.
        Add<GenrateFrezzObject>("FreezeSpawner", -7).GenratedFruit = new[] { Fruit("Apple"), Fruit("Banana"), Fruit("Orange"), Fruit("Strawberry"), Fruit("Watermelon"), Fruit("FreezObject", "Frezz") };

        var empty = Obj("Empty", tag: "Empty", y: 6.5f);
        empty.AddComponent<NewScene>();
        empty.AddComponent<Collider2D>().size = new Vector2(20, 1);
        Obj("FPanel").AddComponent<DestroyedObject>();
        var sound = Add<HomeScene>("HomeScene");
        var pause = Add<PauseScript>("PauseScript");
        // Each of these is set in only one branch; the lines below read miss only when classic,
        // and panel and next only otherwise.
        MissObjectCount miss = null;
        PanelObject panel = null;
        NewScene next = null;
        if (classic)
        {
            Add<TransAlpha>("TransAlpha");
            miss = Add<MissObjectCount>("MissObjectCount");
        }
        else
        {
            panel = Add<PanelObject>("PanelObject");
            next = Add<NewScene>("NewScene");
            Add<TimeCounter>("TimeCounter").TimeLeft = 60;
            Txt("Timetext", null, "01:00");
            Add<TotalSCoreCounterArcade>("TotalSCoreCounterArcade");
            Txt("TotalScore");
        }
        // Level 2 restarts through miss.Restart, 3 through panel.Restart, 4 through RestartAL1 and
        // 5 through RestartAL2. Only the matching arm is evaluated, so the other mode's null
        // script is never touched.
        UnityAction restart = level switch { 2 => miss.Restart, 3 => panel.Restart, 4 => panel.RestartAL1, _ => panel.RestartAL2 };

        Btn("PauseBTNU", null, classic ? pause.PauseClassicGame : pause.PauseGame);
        Btn("PauseBTNP", null, classic ? pause.PauseClassicGame : pause.PauseGame);
        var paused = Panel("PausePanel");
        Btn("ResumeU", paused, pause.PauseToResumeGame);
        Btn("PauseHomeU", paused, classic ? miss.PauseTOHome : panel.Home);
        Btn("PauseRestartU", paused, classic ? miss.PauseTORestart : restart);
        if (classic) Btn("PauseExitU", paused, miss.Exit);
        Btn("MusicUON", paused, sound.MusicUPause);
        Btn("MusicUOFF", paused, sound.MusicPPause);
        // The pause panel's score text is TotalInPausePanel at level 2, BestScoreInPause at 3, and
        // BestScorePausePanel at 4 and 5.
        Txt(classic ? "TotalInPausePanel" : level == 3 ? "BestScoreInPause" : "BestScorePausePanel", paused);

        if (classic)
        {
            var over = Panel("GameOverPanel");
            Txt("TotalInPanel", over);
            Txt("HighScoreText", over);
            Btn("GameOverHomeU", over, miss.Home);
            Btn("GameOverRestartU", over, miss.Restart);
        }
        else
        {
            var timeOut = Panel("TimeOutPanel");
            foreach (var text in new[] { "TotalTextInPanel", "HighScoreTextInPanel", "GrandTotal" }) Txt(text, timeOut);
            Txt("GameOverText", timeOut, "Game Over");
            Txt("LevelComplateText", timeOut, "Level Complete");
            // On level 5 the action is null, so Btn adds no listener and the button does nothing.
            Btn("NextLevelbtn", timeOut, level == 3 ? next.CallArcadeLevel1 : level == 4 ? next.CallArcadeLevel2 : null);
            Btn("TimeOutHomeU", timeOut, panel.Home);
            Btn("TimeOutRestartU", timeOut, restart);
        }

        MonoBehaviour touch = level switch
        {
            2 => trail.AddComponent<TouchPosition>(),
            3 => trail.AddComponent<TouchPosition1>(),
            4 => trail.AddComponent<TouchArcadeLevel1>(),
            _ => trail.AddComponent<TouchArcadeLevel2>(),
        };
        // This runs on level 5 only. BestScorePausePanel was made above for every level but 2 and
        // 3, so the lookup finds it.
        if (touch is TouchArcadeLevel2 level2) level2.BestScoreInPausePanel = named["BestScorePausePanel"].GetComponent<Text>();
        // Scripts on inactive objects are not returned and keep their fields as made. These
        // include the prefab pieces and everything on a hidden panel.
        foreach (var script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()) Fill(script);
    }

    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", float y = 0, float z = 0)
    {
        var made = new GameObject(name) { tag = tag };
        // The position is set before the parent. SetParent keeps the world position, so y and z
        // are world values.
        made.transform.position = new Vector3(0, y, z);
        made.transform.SetParent(parent?.transform);
        named[name] = made;
        return made;
    }

    static T Add<T>(string name, float y = 0) where T : Component, new() => Obj(name, y: y).AddComponent<T>();

    static GameObject Panel(string name)
    {
        var panel = Obj(name);
        // Everything parented to a panel is inactive in the hierarchy until the panel is shown.
        panel.SetActive(false);
        return panel;
    }

    static Text Txt(string name, GameObject parent = null, string text = "0")
    {
        var made = Obj(name, parent).AddComponent<Text>();
        made.text = text;
        return made;
    }

    // A button that calls the script method, with its click sound.
    static void Btn(string name, GameObject parent, UnityAction onClick)
    {
        var button = Obj(name, parent);
        var events = button.AddComponent<Button>().onClick;
        if (onClick != null) events.AddListener(onClick);
        var click = button.AddComponent<ButtonClickSound>();
        click.AudioSource = button.AddComponent<AudioSource>();
        click.ClickSound = new AudioClip { name = "click" };
    }

    // A flying prefab: tagged, a 1x1 box, rising, and a spinning child so the spin does not bend the flight.
    static GameObject Fruit(string name, string tag = null)
    {
        // The tag defaults to the name, so Fruit("Bomb") is tagged Bomb. These prefabs bypass Obj
        // and are not in the named map.
        var fruit = new GameObject(name) { tag = tag ?? name };
        fruit.transform.SetParent(prefabs.transform);
        fruit.AddComponent<Collider2D>();
        fruit.AddComponent<MoveGameObject>();
        var spin = new GameObject(name + "Art");
        spin.transform.SetParent(fruit.transform);
        spin.AddComponent<RotateObject>();
        return fruit;
    }

    // Fills a script's empty fields from the scene's objects of the same name, as the scene file links them.
    static void Fill(MonoBehaviour script)
    {
        // GetFields with no flags returns public fields only, static ones included.
        foreach (var field in script.GetType().GetFields())
        {
            // Fields that are already set are kept. A value-type field is boxed and never null, so
            // only empty reference fields get filled.
            if (field.GetValue(script) != null) continue;
            // An empty AudioClip field gets a new clip named slice, whatever its name. Any other
            // field is matched to an object by name, ignoring case. A GameObject field takes the
            // object itself; any other type takes the first component of that type on it, or null.
            if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = "slice" });
            else if (named.TryGetValue(field.Name, out var found))
                field.SetValue(script, field.FieldType == typeof(GameObject) ? found : found.GetComponent(field.FieldType));
        }
    }
}
