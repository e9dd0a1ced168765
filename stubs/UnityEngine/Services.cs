// Stand-in for the Unity engine's services that the game's scripts call: time, input, camera, 2D
// physics, audio, logging, prefs, quitting and coroutine waits. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's time times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>Set by the host: the pointer in screen pixels.</summary>
        public static Vector3 mousePosition;
        /// <summary>Set by the host: the left button is held this frame.</summary>
        public static bool mouseHeld;
        /// <summary>Set by the host: a key pressed this frame; cleared at the end of the frame.</summary>
        public static KeyCode keyDown;

        public static int touchCount => 0;
        public static Touch GetTouch(int index) => new Touch();
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int pixelWidth = 1280, pixelHeight = 720;

        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");

        float UnitsPerPixel => orthographicSize * 2 / pixelHeight;

        // An orthographic camera: the ray starts on the camera's plane under the pixel and looks ahead.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            var offset = new Vector3((pos.x - pixelWidth / 2f) * UnitsPerPixel, (pos.y - pixelHeight / 2f) * UnitsPerPixel, 0);
            return new Ray(transform.position + transform.rotation * offset, transform.forward);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            var local = Quaternion.Inverse(transform.rotation) * (point - transform.position);
            return new Vector3(local.x / UnitsPerPixel + pixelWidth / 2f, local.y / UnitsPerPixel + pixelHeight / 2f, local.z);
        }
    }

    /// <summary>A box, size wide and high, centred on its object.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector2 p) =>
            Math.Abs(p.x - transform.position.x) <= size.x / 2 && Math.Abs(p.y - transform.position.y) <= size.y / 2;

        internal bool Overlaps(Collider2D other) =>
            Math.Abs(transform.position.x - other.transform.position.x) <= (size.x + other.size.x) / 2 &&
            Math.Abs(transform.position.y - other.transform.position.y) <= (size.y + other.size.y) / 2;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider;
    }

    public static class Physics2D
    {
        /// <summary>The box of an active object that holds the ray's origin.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) =>
            new RaycastHit2D { collider = Object.FindObjectsOfType<Collider2D>().FirstOrDefault(c => c.enabled && c.Holds(origin)) };
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() => PlayOneShot(clip);

        public void PlayOneShot(AudioClip sound)
        {
            if (AudioListener.volume > 0 && sound != null) Console.WriteLine("sound: " + sound.name);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
    }

    public static class Application
    {
        /// <summary>Ends the run after this frame.</summary>
        public static void Quit() => Engine.quitting = true;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void Save() { }
        public static void DeleteAll() => ints.Clear();
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);
        public static Scene GetActiveScene() => Engine.active;
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Stand-in for the ad service: it shows nothing and says which ad it was asked for.</summary>
    public static class Advertisement
    {
        public static void Show() => Console.WriteLine("ad: video");
    }
}
