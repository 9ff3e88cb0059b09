// Stand-in for the Unity engine's object model and player loop (UnityEngine): GameObjects with
// components, the MonoBehaviour life cycle (OnEnable/OnDisable, Start, Update, LateUpdate,
// OnDestroy), coroutines and Invoke on scaled time. Engine is not Unity's: it is the one entry
// point through which the example and the tests run frames, press keys and unload a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Here only a null reference converts to false; in Unity a destroyed object also converts
        /// to false.
        /// </summary>
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && Engine.scene.Contains(this); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (!Engine.scene.Contains(this)) return;
            foreach (var b in components.ToArray())
            {
                if (b is MonoBehaviour mb) Engine.Call(mb, value ? "OnEnable" : "OnDisable");
            }
            // As in Unity, deactivating an object stops the coroutines running on it.
            if (!value) Engine.routines.RemoveAll(r => r.owner.gameObject == this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T t) return t;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour mb) Engine.Call(mb, "OnEnable");
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.scene.Find(g => g.active && g.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal int frame;
        internal double resumeAt;
        internal bool endOfFrame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // An inactive object gets null here with no log; Unity returns null too but logs an
            // error.
            if (!gameObject.activeInHierarchy) return null;
            var c = new Coroutine { owner = this, body = routine };
            Engine.routines.Add(c);
            Engine.Step(c);
            return c;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.now + time, repeat = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.now + time, repeat = repeatRate });
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    /// <summary>The host's side of the engine: the loaded scene and the frame loop.</summary>
    public static class Engine
    {
        internal class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double due;
            internal float repeat;
        }

        const double Epsilon = 1e-5;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Action> later = new List<Action>();
        internal static double now;
        static int frameCount;

        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects { get { return scene; } }

        /// <summary>Runs one frame that lasts the given seconds of real time.</summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            var due = later.ToArray();
            later.Clear();
            foreach (var action in due) action();
            var behaviours = Active();
            foreach (var b in behaviours)
            {
                if (!b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (var b in Active()) if (b.started) Call(b, "Update");
            foreach (var c in routines.ToArray())
            {
                if (!c.endOfFrame && c.frame < frameCount && now + Epsilon >= c.resumeAt && routines.Contains(c)) Step(c);
            }
            foreach (var i in invokes.ToArray())
            {
                if (now + Epsilon < i.due || !i.owner.gameObject.activeInHierarchy) continue;
                if (i.repeat < 0) invokes.Remove(i); else i.due += i.repeat;
                Call(i.owner, i.method);
            }
            foreach (var b in Active()) if (b.started) Call(b, "LateUpdate");
            foreach (var c in routines.ToArray())
            {
                if (c.endOfFrame && routines.Contains(c)) Step(c);
            }
            Input.keysUp.Clear();
        }

        /// <summary>Runs an action at the start of the next frame, as a plug-in's callback arrives.</summary>
        internal static void Later(Action action)
        {
            later.Add(action);
        }

        /// <summary>Unloads the scene: its active scripts get OnDisable, every script OnDestroy, and all their work stops.</summary>
        public static void Unload()
        {
            foreach (var g in scene.ToArray()) if (g.activeSelf) g.SetActive(false);
            foreach (var g in scene.ToArray())
                foreach (var c in g.components) if (c is MonoBehaviour mb) Call(mb, "OnDestroy");
            scene.Clear();
            routines.Clear();
            invokes.Clear();
        }

        /// <summary>A key pressed and released before the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.keysUp.Add(key);
        }

        /// <summary>Holds the left mouse button at a screen point, or releases it.</summary>
        public static void Mouse(bool held, float x = 0, float y = 0)
        {
            Input.mouseHeld = held;
            if (held) Input.mousePosition = new Vector3(x, y, 0);
        }

        /// <summary>A fresh start: no scene, saved values, pending callbacks or ads, and normal time.</summary>
        public static void Reset()
        {
            Unload();
            later.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            Application.Reset();
            Input.keysUp.Clear();
            Input.mouseHeld = false;
            AdNetwork.Reset();
        }

        static List<MonoBehaviour> Active()
        {
            var list = new List<MonoBehaviour>();
            foreach (var g in scene.ToArray())
            {
                if (!g.activeSelf) continue;
                foreach (var c in g.components) if (c is MonoBehaviour mb) list.Add(mb);
            }
            return list;
        }

        internal static void Call(MonoBehaviour target, string method)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return;
            try
            {
                m.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                // A script's exception leaves Frame with its original stack and ends the rest of
                // that frame here, whereas Unity logs it and goes on with the other scripts.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Step(Coroutine c)
        {
            if (!c.body.MoveNext())
            {
                routines.Remove(c);
                return;
            }
            c.frame = frameCount;
            c.endOfFrame = c.body.Current is WaitForEndOfFrame;
            c.resumeAt = c.body.Current is WaitForSeconds w ? now + w.seconds : now;
        }
    }
}
