// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, MonoBehaviour)
// and its runtime services (Time, Random, Debug, PlayerPrefs, Resources, Input, Physics, Application).
// Only the members the game calls; objects live in memory, resources load from a Resources folder on disk.
// Physics is the plainest the game needs: sphere colliders, bodies moved by their velocity each frame
// with OnCollisionEnter on both sides where colliders meet, and Physics.Raycast to the nearest collider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (original is GameObject go) return (T)(Object)go.Clone(parent);
            if (original is Component c) return (T)(Object)c.gameObject.Clone(parent).GetComponent(c.GetType());
            // Any other kind of object comes back as itself rather than as a copy, unlike Unity,
            // which clones it.
            return original;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = Instantiate(original, null);
            var t = copy is GameObject g ? g.transform : (copy as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        /// <summary>
        /// The delay is ignored and the object goes at once, unlike Unity, which waits for the
        /// delay and, even with none, destroys no sooner than the end of the frame. Enabled
        /// behaviours get no OnDisable before OnDestroy here, though Unity calls it.
        /// </summary>
        public static void Destroy(Object obj, float delay)
        {
            if (obj == null) return;
            if (obj is GameObject go) { go.DestroyTree(); return; }
            obj.destroyed = true;
            if (obj is Component c) { c.gameObject.components.Remove(c); (c as MonoBehaviour)?.CallDestroy(); }
        }
        /// <summary>Keeps the object's root through scene loads.</summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            var t = (obj as GameObject)?.transform ?? (obj as Component)?.transform;
            while (t?.parent != null) t = t.parent;
            if (t != null) t.gameObject.kept = true;
        }
        /// <summary>
        /// Objects that are inactive count here, unlike Unity, which finds only components on
        /// active objects.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.All.ToList().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : o is null && this == null;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        /// <summary>A RectTransform among the components replaces the plain transform, as for UI objects.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            All.Add(this);
            foreach (var type in components.Where(t => t != typeof(RectTransform)))
                AddComponent(type);
        }
        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy) AwakeAll();
            if (wasActive && !activeInHierarchy)
                foreach (var behaviour in GetComponentsInChildren<MonoBehaviour>().Where(b => b.awoken && b.enabled))
                    behaviour.CallMessage("OnDisable");
        }

        /// <summary>As in the engine, a behaviour wakes once, when its object is first active, and is enabled each time it becomes active.</summary>
        internal void AwakeAll()
        {
            foreach (var behaviour in GetComponentsInChildren<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy))
            {
                if (behaviour.awoken)
                {
                    if (behaviour.enabled) behaviour.CallMessage("OnEnable");
                }
                else behaviour.CallAwake();
            }
        }

        /// <summary>Destroys the object with its children; each behaviour that woke gets OnDestroy.</summary>
        internal void DestroyTree()
        {
            foreach (var child in transform.children.ToList()) child.gameObject.DestroyTree();
            transform.parent?.children.Remove(transform);
            destroyed = true;
            All.Remove(this);
            foreach (var c in components)
            {
                c.destroyed = true;
                (c as MonoBehaviour)?.CallDestroy();
            }
        }

        /// <summary>A prefab is an asset, not a scene object: it leaves the scene, with its children.</summary>
        internal void MakeAsset()
        {
            All.Remove(this);
            foreach (Transform child in transform) child.gameObject.MakeAsset();
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            if (activeInHierarchy) (c as MonoBehaviour)?.CallAwake();
            return c;
        }
        void Attach(Component c) { c.gameObject = this; c.name = name; components.Add(c); }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        /// <summary>
        /// Components on inactive children are included, unlike Unity, whose default skips inactive
        /// objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

        internal GameObject Clone(Transform parent)
        {
            var copies = new Dictionary<Object, Object>();
            var copy = CloneTree(parent, copies);
            // As in the engine, references inside the copied hierarchy point at the copies.
            foreach (var clone in copies.Values.OfType<Component>().Where(c => !(c is Transform)))
                for (var type = clone.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        if (field.GetValue(clone) is Object value && copies.TryGetValue(value, out var mapped))
                            field.SetValue(clone, mapped);
            foreach (var behaviour in copies.Values.OfType<MonoBehaviour>()) behaviour.awoken = behaviour.started = false;
            if (copy.activeInHierarchy) copy.AwakeAll();
            return copy;
        }

        GameObject CloneTree(Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(name);
            copies[this] = copy;
            copies[transform] = copy.transform;
            copy.activeSelf = activeSelf;
            copy.layer = layer;
            copy.tag = tag;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                // Every field is copied member by member, private and unserialized ones too, and a
                // list or array stays shared with the original. Unity copies only serialized data
                // and gives the copy its own collections.
                var clone = (Component)c.MemberwiseCloneComponent();
                copy.Attach(clone);
                copies[c] = clone;
            }
            foreach (var child in transform.children.ToList()) child.gameObject.CloneTree(copy.transform, copies);
            copy.transform.SetParent(parent, false);
            return copy;
        }

        public bool CompareTag(string value) => tag == value;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        internal object MemberwiseCloneComponent() => MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class Coroutine
    {
        internal readonly IEnumerator Routine;
        internal Coroutine(IEnumerator routine) { Routine = routine; }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        public readonly float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly List<(MonoBehaviour owner, Coroutine routine)> Running = new List<(MonoBehaviour, Coroutine)>();

        internal bool awoken;
        internal bool started;

        internal void CallAwake()
        {
            if (awoken) return;
            awoken = true;
            CallMessage("Awake");
            if (enabled) CallMessage("OnEnable");
        }

        internal void CallDestroy()
        {
            if (awoken) CallMessage("OnDestroy");
        }

        /// <summary>Calls the engine message of that name whose parameters match the arguments, if the behaviour has one.</summary>
        internal void CallMessage(string message, params object[] args) =>
            GetType().GetMethod(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null)?.Invoke(this, args);

        /// <summary>
        /// The routine does not run until the next TickCoroutines, unlike Unity, which runs it to
        /// its first yield at once.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(routine);
            Running.Add((this, c));
            return c;
        }
        public void StopCoroutine(Coroutine routine) => Running.RemoveAll(r => r.routine == routine);
        public void StopAllCoroutines() => Running.RemoveAll(r => r.owner == this);

        /// <summary>Advances every running coroutine by one frame; the host's frame loop calls it.</summary>
        public static void TickCoroutines()
        {
            // Each tick moves a routine one step whatever it yielded, so WaitForSeconds does not
            // wait and a yielded IEnumerator is not run as a nested routine, unlike Unity. A
            // routine also keeps running while its object is inactive, where Unity stops it.
            foreach (var r in Running.ToList())
                if (r.owner.destroyed || !r.routine.Routine.MoveNext()) Running.Remove(r);
        }

        /// <summary>
        /// The host's frame loop: advances the clock, calls Update on every active, enabled behaviour,
        /// advances the coroutines, then completes a scene load asked for during the frame.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            Physics.Simulate(deltaTime);
            var behaviours = ActiveBehaviours();
            foreach (var behaviour in behaviours.Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                behaviour.CallMessage("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.enabled && !b.destroyed))
                behaviour.CallMessage("Update");
            TickCoroutines();
            SceneManagement.SceneManager.CompleteLoad();
        }

        /// <summary>The host pausing or resuming the app: calls OnApplicationPause on every active behaviour.</summary>
        public static void RunApplicationPause(bool paused)
        {
            foreach (var behaviour in ActiveBehaviours())
                behaviour.CallMessage("OnApplicationPause", paused);
        }

        /// <summary>The host quitting the app as Unity does: calls OnApplicationQuit on every active behaviour, then writes the PlayerPrefs.</summary>
        public static void RunApplicationQuit()
        {
            foreach (var behaviour in ActiveBehaviours())
                behaviour.CallMessage("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        static List<MonoBehaviour> ActiveBehaviours() =>
            GameObject.All.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => !b.destroyed).ToList();

        /// <summary>
        /// The method is called at once and the delay is ignored, unlike Unity, which calls it
        /// after time seconds.
        /// </summary>
        public void Invoke(string methodName, float time) => CallMessage(methodName);
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get => _parent; set => SetParent(value); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            var pos = position; var rot = rotation;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 p)
        {
            // Only this transform's own localScale is applied, so the scales of its parents are
            // left out of TransformPoint and of position, unlike Unity, which applies the scale of
            // the whole chain.
            var s = new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
            return position + rotation * s;
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(l.x / localScale.x, l.y / localScale.y, l.z / localScale.z);
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Only direct children are searched, by exact name, unlike Unity, which also takes a path
        /// through several levels.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
        public void SetAsFirstSibling() { var p = _parent; if (p == null) return; p.children.Remove(this); p.children.Insert(0, this); }
        public void SetAsLastSibling() { var p = _parent; if (p == null) return; p.children.Remove(this); p.children.Add(this); }
        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
        public void LookAt(Transform target) => LookAt(target.position);
        public void Rotate(Vector3 euler) => localRotation = localRotation * Quaternion.Euler(euler);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// anchoredPosition is stored apart from localPosition and moves nothing, unlike Unity,
        /// where setting it moves the transform.
        /// </summary>
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 pivot { get; set; }
        /// <summary>
        /// The size is always sizeDelta, which matches Unity only when the anchors meet, since
        /// stretched anchors there add the parent's size.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);

        public void GetWorldCorners(Vector3[] worldCorners)
        {
            var r = rect;
            worldCorners[0] = TransformPoint(new Vector3(r.x, r.y, 0f));
            worldCorners[1] = TransformPoint(new Vector3(r.x, r.y + r.height, 0f));
            worldCorners[2] = TransformPoint(new Vector3(r.x + r.width, r.y + r.height, 0f));
            worldCorners[3] = TransformPoint(new Vector3(r.x + r.width, r.y, 0f));
        }
    }

    public static class Time
    {
        /// <summary>Set by the host's frame loop.</summary>
        public static float deltaTime { get; set; }
        public static float time { get; set; }
        /// <summary>Real time since the start: it follows the frames that the host runs, and runs on while the app is paused.</summary>
        public static float realtimeSinceStartup { get; set; }
        public static float unscaledDeltaTime { get; set; }
        /// <summary>
        /// timeScale is never applied: RunFrame sets deltaTime straight from its argument and
        /// leaves unscaledDeltaTime as it was, unlike Unity, which scales deltaTime and sets both.
        /// </summary>
        public static float timeScale { get; set; } = 1f;
    }

    public static class Random
    {
        static readonly System.Random Rng = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : Rng.Next(min, max);
        public static float Range(float min, float max) => min + (float)Rng.NextDouble() * (max - min);
        public static float value => (float)Rng.NextDouble();
        public static Vector3 insideUnitSphere
        {
            get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>Kept in a plain file beside the assembly, as Unity keeps them on disk: read at start, written by Save and when the app quits.</summary>
    public static class PlayerPrefs
    {
        static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        static readonly Dictionary<string, object> Values = Load();
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) => Values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetString(string key, string value) => Values[key] = value;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void DeleteKey(string key) => Values.Remove(key);
        public static void DeleteAll() => Values.Clear();

        /// <summary>The file holds the ints, floats and strings each under its kind.</summary>
        public static void Save() => File.WriteAllText(FilePath, System.Text.Json.JsonSerializer.Serialize(new Dictionary<string, Dictionary<string, object>>
        {
            ["ints"] = Values.Where(v => v.Value is int).ToDictionary(v => v.Key, v => v.Value),
            ["floats"] = Values.Where(v => v.Value is float).ToDictionary(v => v.Key, v => v.Value),
            ["strings"] = Values.Where(v => v.Value is string).ToDictionary(v => v.Key, v => v.Value),
        }, new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));

        static Dictionary<string, object> Load()
        {
            var values = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return values;
            var kept = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, System.Text.Json.JsonElement>>>(File.ReadAllText(FilePath));
            foreach (var v in kept["ints"]) values[v.Key] = v.Value.GetInt32();
            foreach (var v in kept["floats"]) values[v.Key] = v.Value.GetSingle();
            foreach (var v in kept["strings"]) values[v.Key] = v.Value.GetString();
            return values;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class Resources
    {
        /// <summary>The folder that stands for the game's Resources; the build copies src/Resources beside the assembly.</summary>
        public static string Root { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();

        /// <summary>Adds an asset that the engine would have imported from the project, such as a prefab built by the host.</summary>
        public static void Register(string path, Object asset)
        {
            Assets[path] = asset;
            (asset as GameObject)?.MakeAsset();
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type type)
        {
            if (Assets.TryGetValue(path, out var asset) && type.IsInstanceOfType(asset)) return asset;
            var dir = Path.GetDirectoryName(Path.Combine(Root, path));
            var file = Directory.Exists(dir)
                ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault()
                : null;
            if (file == null) return null;
            if (type == typeof(TextAsset)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            if (type == typeof(Sprite)) return new Sprite { name = Path.GetFileName(path) };
            // A prefab file gives a bare, empty object of that name, and a new one on each call.
            // Because the constructor adds it to the scene, FindObjectsOfType can return it,
            // unlike a Unity prefab asset.
            if (type == typeof(GameObject)) return new GameObject(Path.GetFileName(path));
            if (typeof(Object).IsAssignableFrom(type)) { var o = (Object)Activator.CreateInstance(type); o.name = Path.GetFileName(path); return o; }
            return null;
        }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).Select(f => Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(f)))).Where(o => o != null).ToArray();
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; internal set; }
    }

    public static class Input
    {
        /// <summary>Touches for the current frame, fed by the host.</summary>
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider?.transform;
    }

    public class Collider : Component { public bool enabled { get; set; } = true; }

    /// <summary>Every collider of the stand-in's physics is a sphere about its object's position; a plain Collider has this default radius.</summary>
    public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; }

    public class Collision
    {
        public GameObject gameObject { get; set; }
        public Collider collider { get; set; }
        public Transform transform => gameObject?.transform;
    }

    /// <summary>
    /// The plainest physics the game needs: colliders are spheres (SphereCollider's radius, else 0.5);
    /// a non-kinematic body moves by its velocity each frame, and where its collider meets one that
    /// is not moving on the way, it stops there and OnCollisionEnter is called on both objects; a ray
    /// returns the nearest collider it enters. No gravity, forces or resting contacts.
    /// </summary>
    public static class Physics
    {
        static float Radius(Collider c) => (c as SphereCollider)?.radius ?? 0.5f;

        static IEnumerable<Collider> Colliders() =>
            GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();

        /// <summary>How far along the ray it enters the sphere; none where the ray starts inside it or passes by.</summary>
        static float? Enter(Vector3 origin, Vector3 direction, Vector3 center, float radius)
        {
            var toCenter = center - origin;
            if (toCenter.sqrMagnitude <= radius * radius) return null;
            float along = Vector3.Dot(toCenter, direction), across = toCenter.sqrMagnitude - along * along;
            if (along < 0 || across > radius * radius) return null;
            return along - Mathf.Sqrt(radius * radius - across);
        }

        static bool Nearest(Vector3 origin, Vector3 direction, float maxDistance, float extraRadius, System.Func<Collider, bool> counts, out RaycastHit hit)
        {
            hit = default;
            direction = direction.normalized;
            float best = maxDistance;
            foreach (var c in Colliders().Where(counts))
            {
                var distance = Enter(origin, direction, c.transform.position, Radius(c) + extraRadius);
                if (distance <= best)
                {
                    best = distance.Value;
                    hit = new RaycastHit { point = origin + direction * best, collider = c };
                }
            }
            return hit.collider != null;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) =>
            Nearest(origin, direction, maxDistance, 0f, c => true, out hit);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) =>
            Nearest(ray.origin, ray.direction, maxDistance, 0f, c => (layerMask & (1 << c.gameObject.layer)) != 0, out hit);

        /// <summary>One frame of motion; the host's frame loop runs it before the behaviours' Update, as the engine does.</summary>
        public static void Simulate(float deltaTime)
        {
            bool Moving(Rigidbody body) => body != null && !body.isKinematic && body.velocity != Vector3.zero;
            foreach (var body in GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).Where(Moving).ToList())
            {
                var own = body.GetComponent<Collider>();
                var start = body.transform.position;
                var step = body.velocity * deltaTime;
                if (own == null || !own.enabled
                    || !Nearest(start, step, step.magnitude, Radius(own), c => !Moving(c.GetComponent<Rigidbody>()), out var hit))
                {
                    body.transform.position = start + step;
                    continue;
                }
                body.transform.position = hit.point;
                Collide(body.gameObject, hit.collider);
                Collide(hit.collider.gameObject, own);
            }
        }

        static void Collide(GameObject target, Collider other)
        {
            var collision = new Collision { gameObject = other.gameObject, collider = other };
            // CallMessage matches argument types, so only an OnCollisionEnter taking one Collision
            // is called, though Unity also calls one declared without parameters.
            foreach (var behaviour in target.GetComponents<MonoBehaviour>().ToList())
                behaviour.CallMessage("OnCollisionEnter", collision);
        }
    }

    public static class LayerMask
    {
        static readonly List<string> Names = new List<string> { "Default" };
        public static int NameToLayer(string layerName)
        {
            if (!Names.Contains(layerName)) Names.Add(layerName);
            // An unknown name is given the next free index, unlike Unity, which returns -1 for a
            // layer that is not defined.
            return Names.IndexOf(layerName);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The URL is only logged, not opened.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        /// <summary>
        /// Both values are fixed here, where Unity reports the running build's platform and
        /// version.
        /// </summary>
        public static bool isMobilePlatform => false;
        public static string version => "1.0";
        /// <summary>The package name of the running app.</summary>
        public static string identifier { get; set; } = "com.game.shooter";
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height = 8) { } }

    /// <summary>
    /// The attribute does nothing here: AddComponent adds no required components, though Unity's
    /// adds them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
