// Stand-in for the Unity engine (not to be had here): frames, input, physics, console, files.
// Engine.scene, Engine.Frame and Input.Set are the host's part, which the example calls.
using System.Collections;
using System.Reflection;
using BigGustave;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly List<(double due, IEnumerator routine)> waiting = new List<(double, IEnumerator)>();
        private static double time;

        /// <summary>
        /// Runs one frame: Start once and Update for each enabled script of an active object, then
        /// the coroutines whose wait is over; the frame's input is cleared after it.
        /// </summary>
        public static void Frame(float length)
        {
            Time.deltaTime = length;
            time += length;
            foreach (GameObject o in scene.ToArray())
            {
                foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (!o.activeSelf || !script.enabled)
                        continue;
                    if (!script.started)
                    {
                        script.started = true;
                        Call(script, "Start", null);
                    }
                    Call(script, "Update", null);
                }
            }
            foreach ((double due, IEnumerator routine) wait in waiting.Where(w => w.due <= time).ToArray())
            {
                waiting.Remove(wait);
                Resume(wait.routine);
            }
            Input.Set(null, null, null, Input.mousePosition);
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
        }

        internal static void Call(MonoBehaviour script, string name, object value)
        {
            MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { value });
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        private static int? down;
        private static int? up;
        private static KeyCode? key;

        public static Vector3 mousePosition { get; private set; }

        public static void Set(int? buttonDown, int? buttonUp, KeyCode? keyDown, Vector3 position)
        {
            down = buttonDown;
            up = buttonUp;
            key = keyDown;
            mousePosition = position;
        }

        public static bool GetMouseButtonDown(int button) => down == button;

        public static bool GetMouseButtonUp(int button) => up == button;

        public static bool GetKeyDown(KeyCode keyCode) => key == keyCode;
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        // No projection: the world point is the screen point.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// The first enabled box of an active scene object that holds the point.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            foreach (GameObject o in Engine.scene.Where(o => o.activeSelf))
            {
                foreach (BoxCollider2D box in o.components.OfType<BoxCollider2D>())
                {
                    Vector3 at = o.transform.position;
                    if (box.enabled && Math.Abs(origin.x - at.x - box.center.x) <= box.size.x / 2f && Math.Abs(origin.y - at.y - box.center.y) <= box.size.y / 2f)
                        return new RaycastHit2D { collider = box };
                }
            }
            return new RaycastHit2D();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>
    /// Kept in a file in the working folder, a "key=value" line each, so values outlast the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";

        public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }

        private static Dictionary<string, int> Read() => File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
    }

    public static class Application
    {
        // The stand-in screen; there is no renderer, so a screenshot is a blank image of its size.
        private const int width = 640;
        private const int height = 480;

        public static void CaptureScreenshot(string filename, int superSize)
        {
            using (FileStream stream = File.Create(filename))
                PngBuilder.Create(width * superSize, height * superSize, false).Save(stream);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Resources/path.png beside the program, as a texture of its size; null where there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file))
                return null;
            Png png = Png.Open(file);
            return new Texture2D(png.Width, png.Height) { name = path };
        }
    }
}
