// A stand-in for the Unity engine's values and services, not Unity itself: vectors, colours, time,
// randomness, the screen and GUI (nothing is drawn; the fade drawn is recorded), PlayerPrefs kept
// in memory, and level loads recorded in the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        /// <summary>Nothing here turns by a rotation, so it holds no angles.</summary>
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public static Texture2D whiteTexture { get; } = new Texture2D();
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Simulated time: a fixed step of 1/64 s a frame, so half seconds fall on frames.</summary>
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime => 1f / 64;
    }

    public static class Screen
    {
        public static int width => 1280;

        public static int height => 720;
    }

    public static class GUI
    {
        public static Color color { get; set; }

        /// <summary>Nothing is drawn; the alpha of the colour drawn with is kept as the screen's fade.</summary>
        public static void DrawTexture(Rect position, Texture image) => Engine.Draw(color.a);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Engine.Write($"PlayerPrefs.SetInt({key}, {value})");
        }
    }

    public static class Application
    {
        /// <summary>No scenes are written: the level asked for is logged.</summary>
        public static void LoadLevel(string name) => Engine.Write($"Application.LoadLevel({name})");
    }
}
