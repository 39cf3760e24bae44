// Host API of the engine stand-in: not part of Unity. It plays the part of Unity's player loop,
// and the example and the tests call it to start a scene, run frames and press keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        // One frame lasts one fixed step of unscaled time.
        public const float Step = 0.02f;
        public static readonly Dictionary<string, float> Axis = new Dictionary<string, float>();
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool QuitRequested;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static object levelRequest;
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double fixedTime;
        static int frame;

        /// <summary>Starts a fresh run in scene <paramref name="level"/>: no objects, no prefs, time 0.</summary>
        public static void Reset(int level = 0)
        {
            Unload();
            PlayerPrefs.DeleteAll();
            Axis.Clear();
            keys.Clear();
            Errors.Clear();
            QuitRequested = false;
            levelRequest = null;
            Time.now = Time.sinceLoad = fixedTime = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            Purchasing.UnityPurchasing.approve = false;
            Application.loadedLevel = level;
            Application.loadedLevelName = "";
        }

        /// <summary>Holds the key down for the next frame.</summary>
        public static void Press(KeyCode key) => keys.Add(key);

        public static void Run(float seconds)
        {
            for (var i = 0; i < Math.Ceiling(seconds / Step); i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            // Every frame advances exactly Step of scaled time; Unity's frame length varies with
            // the frame rate.
            var dt = Step * (double)Time.timeScale;
            Time.now += dt;
            Time.sinceLoad += dt;
            Time.deltaTime = (float)dt;
            for (var started = true; started;)
            {
                started = false;
                // Start, and below FixedUpdate and Update, go to every behaviour not destroyed,
                // whatever its enabled flag; Unity skips disabled ones.
                foreach (var b in Behaviours())
                    if (!b.started && !b.destroyed)
                    {
                        b.started = started = true;
                        Send(b, "Start");
                    }
            }
            for (; fixedTime + Time.fixedDeltaTime <= Time.now + 1e-9; fixedTime += Time.fixedDeltaTime)
            {
                foreach (var b in Behaviours()) Send(b, "FixedUpdate");
                Physics2D.Simulate();
            }
            foreach (var b in Behaviours()) Send(b, "Update");
            foreach (var co in routines.ToArray())
            {
                // A routine stops here only when its owner is destroyed; Unity also stops it when
                // the owner's object is deactivated.
                if (!co.owner) routines.Remove(co);
                else if (co.frame < frame && Time.now >= co.until)
                    try { if (!Advance(co)) routines.Remove(co); }
                    catch (Exception e) { routines.Remove(co); Log(e); }
            }
            foreach (var d in doomed.ToArray())
                if (d.due <= Time.now)
                {
                    doomed.Remove(d);
                    DestroyNow(d.obj);
                }
            keys.Clear();
            if (levelRequest != null)
            {
                Unload();
                Application.loadedLevel = levelRequest is int i ? i : -1;
                Application.loadedLevelName = levelRequest as string ?? "";
                levelRequest = null;
                Time.sinceLoad = 0;
            }
        }

        internal static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (var o in objects.ToArray())
                foreach (var c in o.components.ToArray())
                    if (c is MonoBehaviour b && !b.destroyed) yield return b;
        }

        static void Unload()
        {
            foreach (var o in objects.ToArray()) DestroyNow(o);
            routines.Clear();
            doomed.Clear();
            Physics2D.contacts.Clear();
        }

        internal static void Destroy(Object obj, float t) => doomed.Add((obj, Time.now + t));

        internal static void DestroyNow(Object obj)
        {
            // As in Unity, a script hears OnDestroy when it or its object goes, a scene unload included.
            foreach (var c in obj is GameObject g ? g.components.ToArray() : new[] { obj as Component })
                if (c is MonoBehaviour) Send(c, "OnDestroy");
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                objects.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            if (Advance(co)) routines.Add(co);
            return co;
        }

        // Runs the routine to its next yield; WaitForSeconds waits in scaled time, anything else a frame.
        static bool Advance(Coroutine co)
        {
            if (!co.routine.MoveNext()) return false;
            co.frame = frame;
            // Yielding a nested coroutine waits only one frame here, while Unity waits for that
            // coroutine to finish.
            co.until = co.routine.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
            return true;
        }

        internal static void SendMessage(GameObject go, string message, object value, bool hasValue)
        {
            if (!go) return;
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour) Send(c, message, value, hasValue);
        }

        // Calls the script's message method, as Unity does, and logs what it throws.
        internal static void Send(Component c, string message, object value = null, bool hasValue = false)
        {
            if (c.destroyed) return;
            var type = c.GetType();
            if (!methods.TryGetValue((type, message), out var m))
            {
                for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == message && candidate.GetParameters().Length <= 1) m = candidate;
                methods[(type, message)] = m;
            }
            if (m == null || (m.GetParameters().Length == 1 && !hasValue)) return;
            try { m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
        }

        static void Log(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e);
        }
    }
}
