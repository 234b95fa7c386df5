// Stand-in for the Unity engine's player loop (not the engine): it holds the loaded scene's
// objects, runs its frames (Awake, Start, Update, Invoke and coroutines in scaled time, Destroy at
// the end of the frame), hands scene loads to the host, and writes each change a player would see
// as one screen line `object: value` when the host turns the screen on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Game time of one frame, in seconds.</summary>
        public const float FrameTime = 0.02f;

        /// <summary>Where screen lines go; null keeps the engine silent (tests).</summary>
        public static Action<string> Output;

        /// <summary>Builds the objects of the named scene; the host sets it.</summary>
        public static Action<string> Builder;

        public static string SceneName { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pending;
        static double time;

        class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public MethodInfo method;
            public IEnumerator routine;
        }

        /// <summary>The scripts of the loaded scene.</summary>
        public static IEnumerable<MonoBehaviour> Behaviours
        {
            get { return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList(); }
        }

        internal static void Show(string what, object value)
        {
            if (Output != null)
                Output(what + ": " + Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>Sets a shown value; a change is a screen line.</summary>
        internal static void Change<T>(ref T field, T value, string what, object shown)
        {
            if (!Equals(field, value))
                Show(what, shown);
            field = value;
        }

        internal static void Load(string scene)
        {
            pending = scene;
        }

        /// <summary>Runs frames for that span of game time, one frame at least.</summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++)
                Frame();
        }

        /// <summary>The physics: a trigger on obj meets the other collider.</summary>
        public static void Touch(GameObject obj, Collider other)
        {
            foreach (var script in obj.components.OfType<MonoBehaviour>().ToList())
                Call(script, "OnTriggerEnter", other);
        }

        static void Frame()
        {
            if (pending != null)
                Open();
            Time.deltaTime = FrameTime * Time.timeScale;
            time += Time.deltaTime;

            var scripts = Behaviours;
            foreach (var script in scripts.Where(s => !s.awoken && s.gameObject.activeInHierarchy))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (var script in scripts.Where(s => !s.started && Running(s)))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.started && Running(s)))
                Call(script, "Update");

            foreach (var timer in timers.Where(t => t.due <= time + 1e-6).OrderBy(t => t.due).ToList())
            {
                if (!timers.Remove(timer) || timer.owner.gameObject.destroyed)
                    continue;
                if (timer.method != null)
                    Call(timer.owner, timer.method.Name);
                else if (timer.owner.gameObject.activeInHierarchy)
                    Step(timer.owner, timer.routine);
            }

            foreach (var obj in doomed)
            {
                obj.destroyed = true;
                objects.Remove(obj);
            }
            doomed.Clear();
        }

        static bool Running(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy && !script.gameObject.destroyed;
        }

        static void Open()
        {
            SceneName = pending;
            pending = null;
            objects.Clear();
            timers.Clear();
            doomed.Clear();
            var output = Output;
            Output = null;
            try
            {
                Builder?.Invoke(SceneName);
            }
            finally
            {
                Output = output;
            }
            Show("scene", SceneName);
        }

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var method))
            {
                for (var t = type; method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                methods[(type, name)] = method;
            }
            return method;
        }

        /// <summary>Calls a script's method by name; an error is logged and the game goes on, as in the engine.</summary>
        static void Call(MonoBehaviour script, string name, params object[] args)
        {
            var method = Method(script.GetType(), name);
            if (method == null)
                return;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Show("error", e.InnerException.GetType().Name + " in " + script.GetType().Name + "." + name + ": " + e.InnerException.Message);
            }
        }

        internal static void Invoke(MonoBehaviour script, string name, float delay)
        {
            var method = Method(script.GetType(), name);
            if (method == null)
                Show("error", "no method " + script.GetType().Name + "." + name);
            else
                timers.Add(new Timer { owner = script, due = time + delay, method = method });
        }

        internal static void CancelInvoke(MonoBehaviour script, string name)
        {
            timers.RemoveAll(t => t.owner == script && t.method != null && t.method.Name == name);
        }

        /// <summary>Runs a coroutine to its next yield and schedules the rest.</summary>
        internal static void Step(MonoBehaviour script, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Show("error", e.GetType().Name + " in " + script.GetType().Name + " coroutine: " + e.Message);
                return;
            }
            var wait = routine.Current as WaitForSeconds;
            timers.Add(new Timer { owner = script, due = time + (wait == null ? 0 : wait.seconds), routine = routine });
        }

        internal static void Destroy(GameObject obj)
        {
            doomed.Add(obj);
        }
    }
}
