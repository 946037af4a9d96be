// Stand-in for the Unity engine (not to be had here): scene objects and their components,
// doing only what the scripts in src/ rely on.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// This is only a null check; Unity's operator also gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;

        /// <summary>
        /// Copies a GameObject into the scene with its tag, active state and components.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.components.Clear();
            foreach (Component component in source.components)
                copy.components.Add(component.CopyTo(copy));
            // Only the position is set, and the rotation argument is ignored; Unity gives the copy
            // that rotation too.
            copy.transform.position = position;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            this.AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public GameObject gameObject => this;

        public Transform transform => (Transform)this.components[0];

        public Renderer renderer => this.GetComponent<Renderer>();

        public Collider2D collider2D => this.GetComponent<Collider2D>();

        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => this.activeSelf = value;

        public T GetComponent<T>() where T : class => this.components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, whereas Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(o => o.activeSelf && o.tag == tag).ToArray();

        /// <summary>
        /// Calls the method of that name, private too, on each script of the object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently, whereas Unity's default logs an
            // error.
            foreach (MonoBehaviour script in this.components.OfType<MonoBehaviour>().ToArray())
                Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public string tag => this.gameObject.tag;

        public Transform transform => this.gameObject.transform;

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)this.MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        // No parenting: the local position is the world position.
        public Vector3 localPosition { get => this.position; set => this.position = value; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.Resume(routine);
    }

    public class Renderer : Behaviour
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 center;
    }

    public class Texture2D : Object
    {
        public readonly int width;
        public readonly int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { texture = texture, rect = rect };
    }
}
