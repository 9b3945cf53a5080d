// Stand-in for the Unity engine's small classes: value types, simulated
// time, keys, the application, random numbers, log, text assets and plain holders such as Camera,
// BoxCollider, SystemInfo and Handheld. Written from the project's calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        /// <summary>Linear interpolation, t clamped to 0..1.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Max(0f, Math.Min(1f, t));
            return new Vector3(a.x * (1 - t) + b.x * t, a.y * (1 - t) + b.y * t, a.z * (1 - t) + b.z * t);
        }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        /// <summary>Rotation by z, then x, then y degrees, as Unity orders Euler angles.</summary>
        public static Quaternion Euler(Vector3 e)
        {
            double r = Math.PI / 360;
            double cx = Math.Cos(e.x * r), sx = Math.Sin(e.x * r), cy = Math.Cos(e.y * r), sy = Math.Sin(e.y * r);
            double cz = Math.Cos(e.z * r), sz = Math.Sin(e.z * r);
            return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    /// <summary>Rule 6: every frame is 0.02 s of simulated time.</summary>
    public static class Time
    {
        internal static double time;
        public static int frameCount { get; internal set; }
        public static float deltaTime { get { return 0.02f; } }
        /// <summary>
        /// Follows the simulated clock here, while Unity's realtimeSinceStartup counts real seconds
        /// since the application started.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)time; } }
    }

    public enum KeyCode { Escape, Menu }

    /// <summary>Rule 10: a key the host presses is down in the next frame only.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static void Press(KeyCode key) { pressed.Add(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        internal static void BeginFrame()
        {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
        }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; }
        /// <summary>Set by Quit: the host ends.</summary>
        public static bool hasQuit { get; internal set; }
        public static void Quit() { hasQuit = true; }
        /// <summary>
        /// Only prints the URL; Unity's OpenURL hands it to the system's browser or app.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>min inclusive, max exclusive; min when max is not above it.</summary>
        public static int Range(int min, int max) { return max > min ? random.Next(min, max) : min; }
    }

    public static class Debug
    {
        internal static readonly List<Exception> exceptions = new List<Exception>();
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogException(Exception e)
        {
            exceptions.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + e.StackTrace);
        }
    }

    public class TextAsset : Object
    {
        readonly string content;
        public TextAsset(string text) { content = text; }
        public string text { get { return content; } }
    }

    /// <summary>
    /// aspect stays 1 unless a caller sets it, while a Unity camera derives it from its viewport's
    /// width over height.
    /// </summary>
    public class Camera : Component { public float aspect = 1; }

    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public Vector3 center;
    }

    /// <summary>
    /// Always the same text, where Unity reports the model of the device it runs on.
    /// </summary>
    public static class SystemInfo { public static string deviceModel { get { return "stand-in"; } } }

    /// <summary>
    /// Prints a line instead of vibrating the device as Unity's Handheld.Vibrate does.
    /// </summary>
    public static class Handheld { public static void Vibrate() { Console.WriteLine("vibrate"); } }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
