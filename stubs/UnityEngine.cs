// Stand-in for the rest of the Unity engine's API that the scripts call (UnityEngine): saved values,
// time, randomness, logging, the application, input, audio, rendering state, space and the plain
// physics that Paint needs, and animation state. Each member does what Unity does for these calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Held only in memory for the process, unlike Unity, which writes saved values to disk so
        /// they outlive the run.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>Not Unity's: the saved keys, for the example's listing.</summary>
        public static IEnumerable<string> Keys { get { return values.Keys; } }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) { return min >= max ? min : source.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>Not Unity's: what the scripts asked of the application, for the host to act on.</summary>
        public static int levelToLoad = -1;
        public static bool quitRequested;
        public static string openedURL;

        /// <summary>
        /// These three only record the request and return, unlike Unity, where the calls quit the
        /// player, open the link and load the scene.
        /// </summary>
        public static void Quit() { quitRequested = true; }
        public static void OpenURL(string url) { openedURL = url; }
        public static void LoadLevel(int index) { levelToLoad = index; }

        internal static void Reset()
        {
            levelToLoad = -1;
            quitRequested = false;
            openedURL = null;
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        internal static bool mouseHeld;
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>There is no sound device here: the clip is played to no one.</summary>
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public enum AudioSpeakerMode
    {
        Stereo,
        Surround
    }

    public struct AudioConfiguration
    {
        public AudioSpeakerMode speakerMode;
    }

    public static class AudioSettings
    {
        static AudioConfiguration current;

        public static AudioConfiguration GetConfiguration() { return current; }
        public static bool Reset(AudioConfiguration config) { current = config; return true; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
    }

    public static class ColorUtility
    {
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = default(Color);
            // Only #RRGGBB and #RRGGBBAA are accepted here, unlike Unity, which also takes #RGB,
            // #RGBA and colour names such as red.
            if (htmlString == null || !htmlString.StartsWith("#") || (htmlString.Length != 7 && htmlString.Length != 9)) return false;
            if (!uint.TryParse(htmlString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)) return false;
            if (htmlString.Length == 7) v = (v << 8) | 0xFF;
            color = new Color((v >> 24) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
            return true;
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor;
        public static float fogDensity = 0.01f;
        public static Material skybox;
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        // Coordinates outside the texture wrap around, as with Unity's default Repeat wrap mode.
        public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = color; }
        public Color GetPixel(int x, int y) { return pixels[Index(x, y)]; }

        public void Apply()
        {
        }

        int Index(int x, int y)
        {
            x = ((x % width) + width) % width;
            y = ((y % height) + height) % height;
            return y * width + x;
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        /// <summary>
        /// A parameter that was never set reads as false, without the warning Unity logs for a name
        /// the controller lacks.
        /// </summary>
        public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
    }

    public struct Keyframe
    {
        public float time, value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    public class AnimationCurve
    {
        readonly Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        /// <summary>Linear between keys, held flat before the first and after the last.</summary>
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
            {
                if (time <= keys[i].time)
                {
                    var a = keys[i - 1];
                    var b = keys[i];
                    // This is a straight-line blend, unlike Unity, which follows each key's
                    // tangents, so values between keys can differ.
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return keys[keys.Length - 1].value;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
        public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        Vector3 angles;

        /// <summary>Each angle is kept in 0..360, as Unity reports it.</summary>
        public Vector3 eulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public void Rotate(Vector3 eulers) { eulerAngles = angles + eulers; }

        static float Wrap(float a)
        {
            a %= 360f;
            return a < 0f ? a + 360f : a;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    /// <summary>The camera looks along +z at screen-pixel scale: a screen point is a ray at that x, y.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var g in Engine.Objects)
                {
                    if (g.activeSelf && g.tag == "MainCamera" && g.GetComponent<Camera>() is Camera c) return c;
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0f, 0f, 1f));
        }
    }

    public class Collider : Component
    {
    }

    public class MeshCollider : Collider
    {
    }

    public class Renderer : Component
    {
        public Material material;
        /// <summary>
        /// Both names share one field, unlike Unity, where reading material gives the renderer its
        /// own copy of the shared material.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
    }

    public class Collision
    {
    }

    public struct RaycastHit
    {
        public Transform transform;
        public Collider collider;
        public Vector2 textureCoord;
    }

    public static class Physics
    {
        /// <summary>
        /// Each collider is a flat rectangle facing the camera, centred on its transform's position
        /// and as wide and high as its localScale. The nearest one in front of the ray is hit.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            bool found = false;
            float nearest = float.MaxValue;
            foreach (var g in Engine.Objects)
            {
                var c = g.GetComponent<Collider>();
                if (!g.activeSelf || c == null) continue;
                var p = g.transform.position;
                var s = g.transform.localScale;
                // The ray's direction is never read, so every ray is treated as pointing along +z.
                // textureCoord is filled for any collider, whereas Unity fills it only for mesh
                // colliders.
                float u = (ray.origin.x - (p.x - s.x / 2f)) / s.x;
                float v = (ray.origin.y - (p.y - s.y / 2f)) / s.y;
                if (u < 0f || u > 1f || v < 0f || v > 1f || p.z < ray.origin.z || p.z >= nearest) continue;
                nearest = p.z;
                found = true;
                hitInfo = new RaycastHit { transform = g.transform, collider = c, textureCoord = new Vector2(u, v) };
            }
            return found;
        }
    }
}
