// Stand-in for the Unity engine: time, scenes, prefs, input, animation, audio, rendering and
// camera, with only the members the game's scripts call. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now, sinceLoad;
        public static float timeScale = 1;
        public static float time => (float)now;
        public static float timeSinceLevelLoad => (float)sinceLoad;
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime => Host.Step;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// LoadLevel(int) leaves the name empty and LoadLevel(string) leaves loadedLevel at -1;
        /// Unity fills both from the loaded scene.
        /// </summary>
        public static string loadedLevelName { get; internal set; } = "";

        // The load takes effect at the end of the frame.
        public static void LoadLevel(int index) => Host.levelRequest = index;
        public static void LoadLevel(string name) => Host.levelRequest = name;
        public static void Quit() => Host.QuitRequested = true;
    }

    /// <summary>
    /// Kept in memory only and wiped by Host.Reset; Unity stores prefs on disk.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
    }

    public enum KeyCode { B, N, R, V, W, Escape, UpArrow }

    public static class Input
    {
        public static float GetAxis(string axisName) => Host.Axis.TryGetValue(axisName, out var v) ? v : 0;
        public static bool GetKey(KeyCode key) => Host.keys.Contains(key);
        /// <summary>
        /// Same held set as GetKey; Unity's GetKeyDown is true only in the frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float value => (float)random.NextDouble();
        public static void InitState(int seed) => random = new System.Random(seed);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Pause or Stop, even without a clip; Unity's turns false when
        /// a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public int fontSize;
    }

    // An orthographic camera looking along +z.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 16f / 9f;

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var p = transform.position;
            return new Vector3(p.x + (position.x - 0.5f) * 2 * orthographicSize * aspect,
                p.y + (position.y - 0.5f) * 2 * orthographicSize, p.z + position.z);
        }
    }
}
