/*
 * Plays the player's side of the engine from text. Load resets the engine, registers the scenes
 * and loads build index 0. Command turns one typed line into values on Input followed by frames of
 * FrameTime seconds each. Clicks go through the named object's Button and EventTrigger, swipes
 * hold the pointer over world points, and show prints what is active.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The player's side of the engine: it loads the game's scenes and turns typed commands into frames
/// and input (click, swipe, back, wait, show).
/// </summary>
public static class Game
{
    public const float FrameTime = 0.02f;

    /// <summary>A new run in the first scene.</summary>
    public static void Load()
    {
        // Reset also clears the registered scenes, so Register must come after it.
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene(0);
        // This is a zero-length frame: the clock does not move, and at its end the engine loads
        // any scene that was requested.
        Engine.Frame(0);
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A word that is not a number becomes NaN, so "wait x" or "swipe 1 y" fails the count
        // check below and falls to the usage message.
        var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
        // This also rejects "Infinity", which float.TryParse accepts.
        bool counted = numbers.Length > 0 && numbers.All(float.IsFinite);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click" when words.Length == 2:
                Click(words[1]);
                break;
            // Each X Y pair is a world point, so "swipe 0 0 1 1" runs two frames with the mouse
            // held, one at each point.
            case "swipe" when counted && numbers.Length % 2 == 0:
                for (int i = 0; i < numbers.Length && !Engine.quit; i += 2)
                {
                    Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(numbers[i], numbers[i + 1], 0));
                    Input.mouseHeld = true;
                    Frame();
                }
                Input.mouseHeld = false;
                break;
            case "back" when words.Length == 1:
                // The engine clears keyDown at the end of each frame, so Escape is down for
                // exactly this one frame.
                Input.keyDown = KeyCode.Escape;
                Frame();
                break;
            case "wait" when counted && numbers.Length == 1:
                // Seconds become frames by rounding to even. "wait 1" gives 50 frames, "wait 0.03"
                // gives Round(1.5) = 2, and "wait 0.01" gives Round(0.5) = 0 frames.
                for (int i = (int)Math.Round(numbers[0] / FrameTime); i > 0 && !Engine.quit; i--) Frame();
                break;
            case "show" when words.Length == 1:
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line.Trim() + " (click NAME, swipe X Y [X Y ...], back, wait S, show)");
                break;
        }
    }

    static void Frame() => Engine.Frame(FrameTime);

    // The event system's click: the button's onClick, and any PointerClick entry of an EventTrigger.
    static void Click(string name)
    {
        // Find sees only active objects, so a button on a hidden panel is reported as missing.
        var target = GameObject.Find(name);
        var button = target?.GetComponent<Button>();
        var trigger = target?.GetComponent<EventTrigger>();
        if (button == null && trigger == null)
        {
            Console.WriteLine("no button " + name);
            return;
        }
        // A locked button also blocks its EventTrigger, and no frame runs.
        if (button != null && !button.interactable)
        {
            Console.WriteLine(name + " is locked");
            return;
        }
        try
        {
            button?.onClick.Invoke();
            // The trigger list is copied before any callback runs; with no EventTrigger, the loop
            // runs over an empty list.
            foreach (var entry in trigger?.triggers.Where(e => e.eventID == EventTriggerType.PointerClick).ToList() ?? new())
                entry.callback.Invoke(new BaseEventData());
        }
        catch (Exception e)
        {
            // A throwing handler is logged, and the click still ends with one frame.
            Debug.LogException(e);
        }
        Frame();
    }

    // What the player sees: the scene, then each active object with its text and a locked button.
    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (var o in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            var line = $"  {o.name} [{o.tag}] {o.transform.position}";
            var text = o.GetComponent<Text>();
            // A disabled text prints as hidden, without its content.
            if (text != null && !text.enabled) line += " text hidden";
            else if (text != null)
            {
                line += $" \"{text.text}\"";
                // Color and scale print only when they differ from white and one.
                if (text.color != Color.white) line += " color " + text.color;
                if (text.transform.localScale != Vector3.one) line += " scale " + text.transform.localScale;
            }
            var button = o.GetComponent<Button>();
            if (button != null && !button.interactable) line += " locked";
            Console.WriteLine(line);
        }
    }
}
