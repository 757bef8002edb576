// Stand-in for the Unity engine (UnityEngine), which can't be had here: objects, components and
// transforms. Not Unity's code: written from what the game's scripts and the player call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            return Host.Clone((GameObject)original, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Host.Clone((GameObject)original, position, rotation);
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                Host.destroyQueue.Add(obj);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool live, destroyed;
        internal int bornFrame;

        /// <summary>A new object in the running scene.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            if (live)
                Host.Add(this);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(new T());
        }

        public Component AddComponent(string typeName)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName) ?? a.GetType("UnityEngine." + typeName)).First(t => t != null);
            return AddComponent((Component)Activator.CreateInstance(type));
        }

        Component AddComponent(Component c)
        {
            Attach(c);
            if (live && !Host.loading)
                Host.Awake(c);
            return c;
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            // Like Unity's serializer, a style field is never null.
            foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null))
                f.SetValue(c, new GUIStyle());
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Host.objects.FirstOrDefault(o => o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        /// <summary>A copy with its field values, arrays and lists copied too, as Unity's serializer does.</summary>
        internal Component Copy()
        {
            // Unity copies only serialized fields and redirects references inside the copied
            // hierarchy to the copy. Here, every field is copied, and a reference to the original
            // or its children still points at them.
            var copy = (Component)MemberwiseClone();
            for (var t = GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.GetValue(this) is Array a)
                        f.SetValue(copy, a.Clone());
                    else if (f.GetValue(this) is IList list && f.FieldType.IsGenericType)
                        f.SetValue(copy, Activator.CreateInstance(f.FieldType, list));
                }
            if (copy is MonoBehaviour b)
                b.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }

        public void StartCoroutine_Auto(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Host.Log(message);
        }
    }

    public sealed class Transform : Component
    {
        Vector3 local;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // Only the parent's position is added here, whereas Unity also applies the parent's
            // rotation and scale to a child's world position.
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>A child keeps its world position when it is given a parent, and moves with it.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        /// <summary>Moves in the object's own space: along its rotation.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class Collider : Component
    {
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal Vector3 Half
        {
            get { var s = transform.localScale; return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0f) / 2f; }
        }

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 d = transform.position - other.transform.position, h = Half + other.Half;
            // Overlap is tested in x and y only, ignoring z and rotation, whereas Unity's box
            // colliders are three-dimensional and turn with the object.
            return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y;
        }

        internal bool Contains(Vector3 point)
        {
            Vector3 d = transform.position - point, h = Half;
            return Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y;
        }
    }

    public sealed class Camera : Component
    {
        public float orthographicSize = 5f;

        /// <summary>The Camera on the object tagged MainCamera.</summary>
        public static Camera main
        {
            get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        float PixelsPerUnit { get { return Screen.height / (2f * orthographicSize); } }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - Screen.width / 2f) / PixelsPerUnit + c.x, (p.y - Screen.height / 2f) / PixelsPerUnit + c.y, p.z + c.z);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
