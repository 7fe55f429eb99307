// Stand-in for the rest of the Unity engine the game calls: colours, screen, input, camera, canvas, 3D ray casts,
// PlayerPrefs (a JSON file), art placeholders, the application and the host's settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>What the host sets: folders, the PlayerPrefs file, the host map, the channel id, the network.</summary>
    public static class HostSettings
    {
        public static string ResourceFolder { get { return Resources.Root; } set { Resources.Root = value; } }
        public static string PlayerPrefsFile = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        public static string StreamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        /// <summary>Fixed host names (host or host:port) the code names, pointed at a loopback host:port.</summary>
        public static readonly Dictionary<string, string> HostMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>What the Java stand-in's getChannelID answers.</summary>
        public static string ChannelId = "0";
        public static NetworkReachability Network = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Reads a settings file; relative paths in it are relative to the program's folder.</summary>
        public static void Load(string file)
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            string Full(string p) => Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, p));
            foreach (var p in doc.RootElement.EnumerateObject())
                switch (p.Name)
                {
                    case "resources": ResourceFolder = Full(p.Value.GetString()); break;
                    case "prefs": PlayerPrefsFile = Full(p.Value.GetString()); break;
                    case "streamingAssets": StreamingAssetsPath = Full(p.Value.GetString()); break;
                    case "channelId": ChannelId = p.Value.ToString(); break;
                    case "network": Network = Enum.Parse<NetworkReachability>(p.Value.GetString()); break;
                    case "hostMap": foreach (var m in p.Value.EnumerateObject()) HostMap[m.Name] = m.Value.GetString(); break;
                }
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public static class Application
    {
        /// <summary>
        /// The platform is always reported as Android, unlike Unity, which reports the platform the
        /// player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static string streamingAssetsPath => HostSettings.StreamingAssetsPath;
        public static NetworkReachability internetReachability => HostSettings.Network;
        /// <summary>Opens nothing (a pay page would pay nothing here): the URL is only logged.</summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height are fixed at 1080 by 1920 pixels, unlike Unity, which reports the
        /// current screen or window size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Input
    {
        static int downFrame = -1;
        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Only the left button (0) can ever report a press here; Unity also reports buttons 1 and
        /// 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && downFrame == Time.frameCount;

        /// <summary>The host's pointer (left button / one finger) in screen pixels; takes effect on the next frame.</summary>
        public static void HostPointer(Vector2 screen, bool down)
        {
            mousePosition = screen;
            if (down) downFrame = Time.frameCount + 1;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color Lerp(Color x, Color y, float t)
        {
            t = Math.Max(0, Math.Min(1, t));
            return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
        }
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    /// <summary>
    /// This stub has no members, unlike Unity's Random, which offers Range, value and related
    /// methods.
    /// </summary>
    public static class Random { }

    public sealed class Event { }

    /// <summary>An orthographic camera at the origin: 100 screen pixels a world unit, screen centre = world origin.</summary>
    public sealed class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 9.6f;
        float Scale => Screen.height / (2f * orthographicSize);
        public static Camera main => HostLoop.Roots.SelectMany(r => r.GetComponentsInChildren<Camera>()).FirstOrDefault(c => c.tag == "MainCamera");
        /// <summary>
        /// Both conversions ignore the camera's transform and treat the camera as sitting at the
        /// origin, unlike Unity, which uses the camera's position and rotation.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(p.x * Scale + Screen.width / 2f, p.y * Scale + Screen.height / 2f, p.z);
        public Vector3 ScreenToWorldPoint(Vector3 s) => new Vector3((s.x - Screen.width / 2f) / Scale, (s.y - Screen.height / 2f) / Scale, s.z);
        public Ray ScreenPointToRay(Vector3 s) { var w = ScreenToWorldPoint(s); return new Ray(new Vector3(w.x, w.y, -10f), Vector3.forward); }
    }

    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }

    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint);
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(screenPoint);
            localPoint = Vector3.Unscale(world - rect.position, rect.lossyScale);
            // This always returns true and ignores rotation, unlike Unity, which returns false
            // when the screen ray does not meet the rectangle's plane.
            return true;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
    }

    public struct LayerMask
    {
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>
        /// An unknown name is added as a new layer here, unlike Unity, which returns -1 for a name
        /// with no layer.
        /// </summary>
        public static int NameToLayer(string name) { int i = layers.IndexOf(name); if (i < 0) { layers.Add(name); i = layers.Count - 1; } return i; }
        public static int GetMask(params string[] names) => names.Aggregate(0, (m, n) => m | 1 << NameToLayer(n));
    }

    public static class Physics
    {
        /// <summary>The game's scenes hold 2D colliders only: a 3D ray hits nothing.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            return false;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null && loadedFrom == HostSettings.PlayerPrefsFile) return values;
                loadedFrom = HostSettings.PlayerPrefsFile;
                values = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loadedFrom)) : new Dictionary<string, string>();
                return values;
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            // Each set writes the whole file at once, unlike Unity, which keeps changes in memory
            // until Save or a normal quit.
            Save();
        }

        public static void Save()
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(HostSettings.PlayerPrefsFile));
            Directory.CreateDirectory(dir);
            File.WriteAllText(HostSettings.PlayerPrefsFile, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static void SetInt(string key, int value) => Set(key, value.ToString());
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) ? v : defaultValue;
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
    }

    // ---- art placeholders ----
    public class Texture : Object
    {
        public int width { get; protected set; } = 64;
        public int height { get; protected set; } = 64;
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public sealed class Sprite : Object
    {
        public Rect rect { get; private set; }
        /// <summary>
        /// The pivot argument is ignored, and only the rect and the texture's name are kept.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { rect = rect, name = texture?.name ?? "" };
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0f;
        public void SetFloat(string name, float value) => floats[name] = value;
        public Vector4 GetVector(string name) => vectors.TryGetValue(name, out var v) ? v : Vector4.zero;
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
    }

    public struct CharacterInfo
    {
        public int advance { get; set; }
    }

    /// <summary>A fixed-width font: a CJK character advances fontSize pixels, any other half that.</summary>
    public sealed class Font : Object
    {
        /// <summary>
        /// This has an empty body, unlike Unity, which renders the requested glyphs into the font
        /// texture.
        /// </summary>
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            info = new CharacterInfo { advance = ch >= 0x2E80 ? size : (size + 1) / 2 };
            return true;
        }
    }

    public sealed class AudioClip : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
