// Stand-in for the Unity engine's values, screen, assets and scenes (UnityEngine,
// UnityEngine.SceneManagement), not Unity itself: only the members that the scripts, the example and
// the tests call. There is no renderer, animation or scene file here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static Rect safeArea { get { return new Rect(0, 0, width, height); } }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main { get { return Object.FindObjectOfType<Camera>(); } }
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "PersistentData")).FullName; }
        }
    }

    /// <summary>
    /// Assets are the files Resources/&lt;path&gt;.json beside the running program, read into the
    /// public fields of a new object; the same object comes back until UnloadAsset.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (!loaded.TryGetValue(path, out asset))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
                if (!File.Exists(file))
                    return null;
                asset = (Object)JsonSerializer.Deserialize(File.ReadAllText(file), typeof(T), options);
                asset.name = path;
                loaded[path] = asset;
            }
            return asset as T;
        }

        public static void UnloadAsset(Object asset)
        {
            foreach (string path in loaded.Where(pair => pair.Value == asset).Select(pair => pair.Key).ToList())
                loaded.Remove(path);
        }

        /// <summary>
        /// Nothing is held here beyond what Load keeps until UnloadAsset.
        /// </summary>
        public static void UnloadUnusedAssets()
        {
        }
    }

    public class ScriptableObject : Object
    {
    }

    /// <summary>
    /// Blank: there is no art here.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// There is no animation here, so nothing plays.
        /// </summary>
        public void SetBool(string name, bool value)
        {
        }
    }

    public class SerializeFieldAttribute : Attribute
    {
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>
    /// There are no scene files here: loading a scene logs its name and makes it the active one.
    /// </summary>
    public static class SceneManager
    {
        static Scene active;

        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene " + sceneName);
            active = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
