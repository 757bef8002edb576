// Stand-in for the Unity engine's GUI, art and sound. Nothing is rendered or played: GUI calls
// record what they drew this frame, art is a blank placeholder of a given size and each sound
// that starts is printed by name. Not Unity's code: written from what the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed class RectOffset
    {
        public int top;
    }

    public sealed class GUIStyle
    {
        public int fontSize;
        public RectOffset padding = new RectOffset();

        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public static class GUI
    {
        static readonly Stack<Vector3> groups = new Stack<Vector3>();

        static Rect Place(Rect r)
        {
            foreach (var g in groups)
            {
                r.x += g.x;
                r.y += g.y;
            }
            return r;
        }

        static void Draw(string kind, Rect r, object label)
        {
            Host.drawn.Add(kind + " " + Place(r) + " " + (label is Object o ? o.name : label)?.ToString().Replace("\n", " | "));
        }

        /// <summary>True for the first button that a click of this frame lands in (GUI coordinates: origin top-left).</summary>
        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Press(position, image);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Press(position, text);
        }

        public static bool Button(Rect position, string text)
        {
            return Press(position, text);
        }

        static bool Press(Rect position, object label)
        {
            Draw("button", position, label);
            var r = Place(position);
            float x = Host.mousePosition.x, y = Screen.height - Host.mousePosition.y;
            if (!Host.buttonDown || Host.clickUsed || x < r.x || y < r.y || x > r.x + r.width || y > r.y + r.height)
                return false;
            Host.clickUsed = true;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("texture", position, image);
        }

        public static void Box(Rect position, Texture image, GUIStyle style)
        {
            Draw("box", position, image);
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(new Vector3(position.x, position.y, 0f));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }
    }

    public class Texture : Object
    {
        public int width, height;

        /// <summary>A blank placeholder of the given size.</summary>
        public Texture(string name, int width, int height)
        {
            this.name = name;
            this.width = width;
            this.height = height;
        }
    }

    public enum TextureFormat
    {
        RGB24
    }

    public sealed class Texture2D : Texture
    {
        byte[] pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : base("", width, height)
        {
            pixels = new byte[width * height * 3];
        }

        /// <summary>Copies the stand-in's screen, which is blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            Array.Clear(pixels, 0, pixels.Length);
        }

        /// <summary>
        /// An empty body, unlike Unity, which uploads pixel changes to the GPU; here EncodeToPNG
        /// reads the pixel array directly.
        /// </summary>
        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            var png = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlue, png);
            return png.ToArray();
        }
    }

    public sealed class Sprite : Object
    {
        public Bounds bounds;

        /// <summary>A blank placeholder of the given size in pixels, at 100 pixels a world unit.</summary>
        public Sprite(string name, int width, int height)
        {
            this.name = name;
            bounds.size = new Vector3(width / 100f, height / 100f, 0f);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public sealed class ParticleSystem : Component
    {
    }

    public sealed class Material
    {
        public Color color;
    }

    public sealed class GUIText : Component
    {
        public string text;
        public Material material = new Material();
    }

    public sealed class AudioClip : Object
    {
        public float length;

        /// <summary>A silent placeholder that lasts the given seconds.</summary>
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public sealed class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        double end;

        public bool isPlaying { get { return Host.realTime < end; } }

        public void Play()
        {
            // Ignores loop and volume, unlike Unity: isPlaying turns false once clip.length
            // seconds have passed, even with loop set, and a null clip leaves the old end time
            // standing.
            if (Sound(clip))
                end = Host.realTime + clip.length;
        }

        public void PlayOneShot(AudioClip clip)
        {
            Sound(clip);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            // The volumeScale argument is ignored, unlike Unity, which scales the one-shot's
            // loudness by it; a one-shot also never makes isPlaying true here.
            Sound(clip);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            // Position and volume are ignored, unlike Unity, which plays the clip from a temporary
            // source placed at that point.
            Sound(clip);
        }

        static bool Sound(AudioClip clip)
        {
            if (clip != null)
                Host.Log("sound " + clip.name);
            return clip != null;
        }
    }

    /// <summary>Form data for a request, read by the Facebook stand-in.</summary>
    public sealed class WWWForm
    {
        internal readonly List<string> fields = new List<string>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(fieldName + "=" + value);
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            fields.Add(fieldName + "=" + fileName + " (" + contents.Length + " bytes)");
        }
    }
}
