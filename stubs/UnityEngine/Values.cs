// Stand-in for the Unity engine's value types and static services (Vector3, Quaternion, Rect,
// Color, Mathf, Random, Time, Screen, Input, Application, Debug). Not Unity's code: written from
// what the game's scripts and the player call.
using System;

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

        public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
        public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
        public static Vector3 operator *(float f, Vector3 a) { return a * f; }
        public static Vector3 operator /(Vector3 a, float f) { return new Vector3(a.x / f, a.y / f, a.z / f); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public override string ToString()
        {
            return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var half = angle * Mathf.Deg2Rad / 2f;
            var s = (float)Math.Sin(half) / Vector3.Distance(axis, new Vector3());
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
        }

        /// <summary>Turns the vector by this rotation.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Cross(u, v) * 2f;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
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

        public override string ToString()
        {
            return string.Format("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
        }
    }

    public struct Bounds
    {
        public Vector3 size;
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

        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180.0 / Math.PI);
        public const float Deg2Rad = (float)(Math.PI / 180.0);

        public static float Atan2(float y, float x)
        {
            return (float)Math.Atan2(y, x);
        }
    }

    public static class Random
    {
        /// <summary>
        /// The fixed seed makes every run draw the same numbers, whereas Unity seeds its generator
        /// differently on each run.
        /// </summary>
        static readonly System.Random source = new System.Random(1);

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)source.NextDouble() * (max - min);
        }
    }

    public static class Time
    {
        /// <summary>The frame's step, scaled by timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Screen
    {
        /// <summary>
        /// This is a fixed starting size that the player can set; in Unity, these properties are
        /// read-only and come from the window.
        /// </summary>
        public static int width { get; set; } = 1500;
        public static int height { get; set; } = 1000;
    }

    public enum KeyCode
    {
        Escape,
        Menu
    }

    /// <summary>What the player set for this frame. The virtual button "Disparo" is the left mouse button.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get { return Host.mousePosition; } }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Host.buttonDown;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Disparo" && Host.buttonDown;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return buttonName == "Disparo" && Host.buttonUp;
        }

        public static bool GetKeyDown(string name)
        {
            return Host.key == name;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Host.key == key.ToString().ToLowerInvariant();
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Host.loadedLevel; } }

        /// <summary>The scene changes after this frame.</summary>
        public static void LoadLevel(int index)
        {
            Host.pendingLevel = index;
        }

        public static void Quit()
        {
            Host.Log("quit");
            Host.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.Log(message);
        }
    }
}
