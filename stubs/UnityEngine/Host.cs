// Stand-in for the Unity engine's host loop: the scene table, the frame, messages sent by name,
// coroutines, plain box triggers and the mouse. Not Unity's code: written from what the game's
// scripts rely on; the player (example/) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float Step = 0.02f;
        /// <summary>Where the host prints what happens: scenes, objects, sounds, logs.</summary>
        public static TextWriter Out = Console.Out;
        /// <summary>Scene index to the code that builds that scene; the player fills it.</summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly List<string> drawn = new List<string>();
        public static Vector3 mousePosition;
        public static bool buttonDown, buttonUp, quit;
        public static string key;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static bool loading, clickUsed;
        internal static int loadedLevel, frame;
        internal static int? pendingLevel;
        internal static double time, realTime;
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public bool endOfFrame;
            public int frame;
        }

        public static IEnumerable<GameObject> Objects { get { return objects; } }

        /// <summary>An object that is not in the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        internal static void Log(object message)
        {
            Out.WriteLine(message);
        }

        internal static void Add(GameObject o)
        {
            o.live = true;
            o.bornFrame = frame;
            objects.Add(o);
        }

        /// <summary>Builds scene <paramref name="level"/> from the table in place of the current one.</summary>
        public static void Load(int level)
        {
            Log("scene " + level);
            objects.Clear();
            routines.Clear();
            touching.Clear();
            destroyQueue.Clear();
            loadedLevel = level;
            loading = true;
            scenes[level]();
            loading = false;
            foreach (var c in objects.ToList().SelectMany(o => o.components.ToList()))
                Awake(c);
        }

        internal static void Awake(Component c)
        {
            Send(c, "Awake");
            Send(c, "Main");
        }

        internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
        {
            var copy = CloneTree(original, original.name + "(Clone)");
            if (position.HasValue)
                copy.transform.position = position.Value;
            if (rotation.HasValue)
                copy.transform.rotation = rotation.Value;
            Log("instantiate " + copy.name);
            foreach (var c in Tree(copy).SelectMany(o => o.components.ToList()))
                Awake(c);
            return copy;
        }

        static GameObject CloneTree(GameObject original, string name)
        {
            var copy = new GameObject(name) { tag = original.tag };
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.position = original.transform.position;
            foreach (var c in original.components.Where(c => !(c is Transform)))
                copy.Attach(c.Copy());
            foreach (var child in original.transform.children)
                CloneTree(child.gameObject, child.gameObject.name).transform.parent = copy.transform;
            return copy;
        }

        static IEnumerable<GameObject> Tree(GameObject o)
        {
            return new[] { o }.Concat(o.transform.children.SelectMany(c => Tree(c.gameObject)));
        }

        /// <summary>Calls a message by name, whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Send(Component c, string message, params object[] args)
        {
            var method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (!(c is MonoBehaviour b) || method == null || method.GetParameters().Length != args.Length)
                return;
            try
            {
                if (method.Invoke(c, args) is IEnumerator routine)
                    StartCoroutine(b, routine);
            }
            catch (TargetInvocationException e)
            {
                Log("exception in " + c.GetType().Name + "." + message + ": " + e.InnerException.Message);
            }
        }

        static void Broadcast(string message, params object[] args)
        {
            foreach (var b in Behaviours().Where(b => b.started))
                Send(b, message, args);
        }

        /// <summary>The scene's behaviours as they stand now; what a message adds waits for the next pass.</summary>
        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void SendAll(GameObject o, string message, params object[] args)
        {
            foreach (var c in o.components.ToList())
                Send(c, message, args);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Advance(r))
                routines.Add(r);
        }

        static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Log("exception in " + r.owner.GetType().Name + " coroutine: " + e.Message);
                return false;
            }
            r.frame = frame;
            r.endOfFrame = r.body.Current is WaitForEndOfFrame;
            r.until = r.body.Current is WaitForSeconds w ? time + w.seconds - 1e-6 : 0;
            return true;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var r in routines.ToList())
            {
                if (r.owner.gameObject.destroyed)
                    routines.Remove(r);
                else if (r.endOfFrame == endOfFrame && (endOfFrame || (r.frame < frame && time >= r.until)) && !Advance(r))
                    routines.Remove(r);
            }
        }

        /// <summary>Box triggers between colliders of different objects, then the collider under the mouse.</summary>
        static void Physics()
        {
            // Unity sends trigger messages only when one of the pair is a trigger and one has a
            // Rigidbody. Here, any two overlapping boxes on different roots get OnTriggerEnter,
            // and no OnTriggerStay is ever sent. Objects born this frame are left out until the
            // next.
            var colliders = objects.Where(o => o.bornFrame < frame).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Root(colliders[i]) != Root(colliders[j]) && colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)))
            {
                SendAll(a.gameObject, "OnTriggerEnter", b);
                SendAll(b.gameObject, "OnTriggerEnter", a);
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p) && !p.Item1.gameObject.destroyed && !p.Item2.gameObject.destroyed))
            {
                SendAll(a.gameObject, "OnTriggerExit", b);
                SendAll(b.gameObject, "OnTriggerExit", a);
            }
            touching = now;
            var camera = Camera.main;
            if (camera == null)
                return;
            var point = camera.ScreenToWorldPoint(mousePosition);
            // Unity picks the collider that a ray from the camera hits first. Here, the smallest
            // box containing the pointer wins, whatever its depth.
            var hit = colliders.Where(c => c.Contains(point)).OrderBy(c => c.Half.x * c.Half.y).FirstOrDefault();
            if (hit != null)
            {
                SendAll(hit.gameObject, "OnMouseOver");
                if (buttonDown)
                    SendAll(hit.gameObject, "OnMouseDown");
            }
        }

        static GameObject Root(Component c)
        {
            var t = c.transform;
            while (t.parent != null)
                t = t.parent;
            return t.gameObject;
        }

        /// <summary>One frame of the fixed step, in the order the game's scripts rely on.</summary>
        public static void Frame()
        {
            frame++;
            // deltaTime is fixed at 0.02 times the scale here, whereas Unity's follows the real
            // frame time.
            Time.deltaTime = Step * Time.timeScale;
            time += Time.deltaTime;
            realTime += Step;
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            Broadcast("FixedUpdate");
            Broadcast("Update");
            // Triggers come after Update here; in Unity, the physics step and its trigger messages
            // run after FixedUpdate and before Update.
            Physics();
            RunRoutines(false);
            drawn.Clear();
            clickUsed = false;
            Broadcast("OnGUI");
            RunRoutines(true);
            foreach (var o in destroyQueue.ToList())
                Remove(o);
            destroyQueue.Clear();
            if (pendingLevel.HasValue)
            {
                var level = pendingLevel.Value;
                pendingLevel = null;
                Load(level);
            }
        }

        static void Remove(Object o)
        {
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            if (!(o is GameObject g) || g.destroyed)
                return;
            g.destroyed = true;
            objects.Remove(g);
            Log("destroy " + g.name);
            foreach (var child in g.transform.children.ToList())
                Remove(child.gameObject);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }
}
