// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.SceneManagement), which is not
// here: only the members that the game's scripts and the example host call, acting as Unity documents
// them. Engine (at the end) is the stand-in's own player loop, which the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (IsNull(a) && IsNull(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Copies the object with its children and components; the copy wakes at once.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component component ? component.gameObject : (GameObject)original;
            GameObject copy = source.Copy(null);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Awaken(copy);
            return original is Component ? copy.components.First(c => c.GetType() == original.GetType()) : copy;
        }

        /// <summary>
        /// Destroys at once, where Unity waits until the end of the frame; no OnDestroy is sent.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray()) Destroy(child.gameObject);
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                gameObject.components.ForEach(c => c.destroyed = true);
                Engine.objects.Remove(gameObject);
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        /// <summary>
        /// No OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Awaken(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Awaken(this);
            return component;
        }

        /// <summary>Calls the method on each script of this object, private ones too.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A missing receiver is silent here, where Unity logs an error by default.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                Engine.Call(script, methodName, value);
        }

        /// <summary>
        /// Matches a whole name only, where Unity also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// Any tag string works here, such as "3" or "point21"; Unity throws for a tag not defined
        /// in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.eulerAngles = transform.eulerAngles;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(c => c != transform))
            {
                Component clone = component.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// A shallow copy: a field that points into the original's hierarchy still points there,
        /// where Unity's Instantiate points it at the matching copy.
        /// </summary>
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.invokes.RemoveAll(i => ReferenceEquals(i.script, this));
        public static void print(object message) => Debug.Log(message);

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    /// <summary>Positions add up along the parents; rotations are kept as Euler angles, unparented.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 angles;
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            // Parent rotation and scale are ignored, so the world position is the sum of local
            // positions, where Unity applies both.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }

        static float Wrap(float degrees) => ((degrees % 360) + 360) % 360;

        /// <summary>A direct child by name, active or not.</summary>
        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double toDegrees = 180 / Math.PI;
            eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees),
                (float)(Math.Atan2(d.x, d.z) * toDegrees), 0);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float distance = d.magnitude;
            return distance <= maxDistanceDelta || distance == 0 ? target : current + d * (maxDistanceDelta / distance);
        }

        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    /// <summary>Holds its Euler angles; the scripts only pass rotations on.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
        public Texture mainTexture;
        public Material() { }
        public Material(Material source) { color = source.color; mainTexture = source.mainTexture; }
    }

    /// <summary>Blank placeholder art: a texture is only its name.</summary>
    public class Texture : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
        /// <summary>
        /// Gives the shared first material, where Unity's material getter makes a copy for this
        /// renderer.
        /// </summary>
        public Material material { get => materials[0]; set => materials[0] = value; }

        internal override Component Copy()
        {
            Renderer copy = (Renderer)base.Copy();
            copy.materials = materials.Select(m => new Material(m)).ToArray();
            return copy;
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class AudioClip : Object { }
    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No sound plays: Play sets isPlaying even without a clip, and it stays true until Pause,
        /// whereas Unity's turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        public string lastTrigger;
        public void SetTrigger(string name) => lastTrigger = name;
    }

    /// <summary>Fetches at once: http(s) with HttpClient, file:// from disk.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public string error;
        public Texture texture;

        /// <summary>
        /// Blocks until the fetch is done and makes a texture named after the URL and byte count,
        /// where Unity's WWW loads in the background and decodes the image.
        /// </summary>
        public WWW(string url)
        {
            try
            {
                byte[] bytes = url.StartsWith("file://") ? File.ReadAllBytes(new Uri(url).LocalPath) : client.GetByteArrayAsync(url).Result;
                texture = new Texture { name = url + " (" + bytes.Length + " bytes)" };
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// A fixed 1/40 s scaled by timeScale, where Unity measures each frame.
        /// </summary>
        public static float deltaTime => timeScale / 40;
    }

    public enum KeyCode { A, S, Space }

    public static class Input
    {
        internal static KeyCode? key;
        internal static bool mouseDown, mouseUp;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode code) => key == code;
        /// <summary>
        /// Only Jump, on Space, is known; any other button name gives false here, where Unity
        /// throws for a name not set up in its Input Manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && key == KeyCode.Space;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only, so the values are lost when the program ends, where Unity saves
        /// them.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>No browser here: the URL is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        public static int loadedLevel => Engine.loadedLevel;
        public static string loadedLevelName => Engine.scenes[Engine.loadedLevel].name;
        public static void LoadLevel(int index) => Engine.pendingLoad = index;
        /// <summary>
        /// An unknown name throws here, from First; Unity logs an error instead.
        /// </summary>
        public static void LoadLevel(string name) => Engine.pendingLoad = Engine.scenes.First(s => s.Value.name == name).Key;
    }

    /// <summary>The stand-in's player loop: the host registers the scenes, feeds input and runs frames of 1/40 s.</summary>
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour script;
            public string method;
            public double due;
            public float repeat;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly List<(MonoBehaviour script, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
        internal static int? pendingLoad;
        internal static int loadedLevel;
        static double time;
        static bool building;

        public static void Register(int index, string name, Action build) => scenes[index] = (name, build);

        internal static void Schedule(MonoBehaviour script, string method, float delay, float repeat) =>
            invokes.Add(new Invocation { script = script, method = method, due = time + delay, repeat = repeat });

        public static void KeyDown(KeyCode key) => Input.key = key;

        public static void MouseButton(bool down, float x)
        {
            Input.mouseDown = down;
            Input.mouseUp = !down;
            Input.mousePosition = new Vector3(x, 0, 0);
        }

        /// <summary>Empties the scene, the scene list and PlayerPrefs, and sets time back.</summary>
        public static void Reset()
        {
            Clear();
            scenes.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            time = 0;
            pendingLoad = null;
        }

        static void Clear()
        {
            foreach (GameObject o in objects.ToArray()) Object.Destroy(o);
            invokes.Clear();
            routines.Clear();
        }

        /// <summary>Start for new scripts, then Update, due invokes and coroutines; a load comes last, and then it returns true.</summary>
        public static bool Frame()
        {
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            var waiting = routines.ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && Live(s)).ToList())
            {
                script.started = true;
                if (Call(script, "Start") is IEnumerator routine && routine.MoveNext()) routines.Add((script, routine));
            }
            foreach (MonoBehaviour script in scripts.Where(Live)) Call(script, "Update");
            foreach (Invocation invocation in invokes.ToList().Where(i => i.due <= time + 1e-6))
            {
                if (!invokes.Contains(invocation) || invocation.script.destroyed) continue;
                Call(invocation.script, invocation.method);
                if (invocation.repeat < 0) invokes.Remove(invocation);
                else invocation.due += invocation.repeat;
            }
            // Each yield waits exactly one frame, whatever it yields, where Unity honours waits
            // such as WaitForSeconds.
            foreach (var waited in waiting)
                if (waited.script.destroyed || !waited.routine.MoveNext()) routines.Remove(waited);
            Input.key = null;
            Input.mouseDown = Input.mouseUp = false;
            if (pendingLoad is not int index) return false;
            pendingLoad = null;
            Clear();
            loadedLevel = index;
            building = true;
            scenes[index].build();
            building = false;
            foreach (GameObject root in objects.Where(o => o.transform.parent == null).ToList()) Awaken(root);
            return true;
        }

        static bool Live(MonoBehaviour script) => !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;

        internal static void Awaken(GameObject gameObject)
        {
            if (building || !gameObject.activeInHierarchy) return;
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (Transform child in gameObject.transform.children.ToList()) Awaken(child.gameObject);
        }

        /// <summary>Calls a method by name; as in Unity, an exception is printed and the game goes on.</summary>
        internal static object Call(MonoBehaviour script, string name, object value = null)
        {
            var key = (script.GetType(), name, value != null);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (value != null ? 1 : 0));
            try
            {
                return method?.Invoke(script, value != null ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + script.GetType().Name + "." + name + ")");
                return null;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
    }
}
