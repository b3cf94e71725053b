// Stand-in of the Unity engine (not Unity's code): the values, input and components that the scripts in src/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        /// <summary>Moves current toward target by at most maxDistanceDelta, landing on target exactly.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (length <= maxDistanceDelta || length == 0) return target;
            return current + d * (maxDistanceDelta / length);
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        /// <summary>The frame's step times timeScale.</summary>
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public enum KeyCode
    {
        Space, A, D, LeftArrow, RightArrow, Return, KeypadEnter, Escape
    }

    /// <summary>Answers from the keys that the host holds, presses and releases frame by frame.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        internal static void Clear()
        {
            pressed.Clear(); released.Clear(); held.Clear(); down.Clear(); up.Clear();
        }

        internal static void NextFrame()
        {
            down.Clear(); up.Clear();
            down.UnionWith(pressed); up.UnionWith(released);
            held.UnionWith(pressed); held.ExceptWith(released);
            pressed.Clear(); released.Clear();
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        /// <summary>"Horizontal": -1 with A or Left held, +1 with D or Right held.</summary>
        public static float GetAxis(string axisName)
        {
            float axis = 0;
            if (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow)) axis--;
            if (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow)) axis++;
            return axis;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed = 1;

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

        public IEnumerable<string> TrueBools()
        {
            foreach (KeyValuePair<string, bool> b in bools)
                if (b.Value) yield return b.Key;
        }
    }

    public class Animation : Behaviour
    {
    }

    /// <summary>No sound comes out: a played source is named in Engine.played, and plays until stopped.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        bool playing, paused;

        public bool isPlaying => playing && !paused;

        public void Play()
        {
            playing = true;
            paused = false;
            Engine.played.Add(name);
        }

        public void Stop() => playing = false;

        public void Pause() => paused = true;

        public void UnPause() => paused = false;
    }

    public static class AudioListener
    {
        /// <summary>The overall volume, 0 to 1.</summary>
        public static float volume = 1;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;

        /// <summary>The other object of the collision.</summary>
        public GameObject gameObject { get; }
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1;

        public void SetAlpha(float value) => alpha = value;

        public float GetAlpha() => alpha;
    }
}
