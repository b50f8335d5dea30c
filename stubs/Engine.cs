// A stand-in for the Unity engine's player loop, not Unity itself: the scene, the frames in simulated
// time with a fixed step, the messages found by name, the coroutines, and the log of what happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>One visible effect: when it happened, the screen's fade as last drawn, and what.</summary>
    public record LogEntry(float Time, float Fade, string Text)
    {
        public override string ToString() =>
            $"{Time,6:0.00}s  fade {Fade:0.00}  {Text}";
    }

    public static class Engine
    {
        public static readonly List<LogEntry> Log = new List<LogEntry>();

        internal static readonly List<GameObject> Scene = new List<GameObject>();
        static float fade;
        static int fadeTrend;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Steps;
            public float Wake;
        }

        /// <summary>Empties the scene, the log and PlayerPrefs, and sets the clock back to 0.</summary>
        public static void Reset()
        {
            Log.Clear();
            Scene.Clear();
            routines.Clear();
            awoken.Clear();
            started.Clear();
            PlayerPrefs.values.Clear();
            fade = 0;
            fadeTrend = 0;
            Time.time = 0;
        }

        /// <summary>
        /// Runs frames until the clock passes the given time. Each frame: Awake, then Start and Main
        /// once; beforeUpdate (the example's messages); Update; due coroutines; OnGUI.
        /// </summary>
        public static void Run(float until, Action beforeUpdate = null)
        {
            while (Time.time <= until)
            {
                foreach (var behaviour in Behaviours())
                    if (Live(behaviour, false) && awoken.Add(behaviour))
                        Send(behaviour, "Awake");
                foreach (var behaviour in Behaviours())
                    if (Live(behaviour, true) && started.Add(behaviour))
                    {
                        Send(behaviour, "Start");
                        Send(behaviour, "Main");
                    }
                beforeUpdate?.Invoke();
                foreach (var behaviour in Behaviours())
                    if (Live(behaviour, true))
                        Send(behaviour, "Update");
                foreach (var routine in routines.ToList())
                    if (routines.Contains(routine) && routine.Wake <= Time.time)
                        Resume(routine);
                foreach (var behaviour in Behaviours())
                    if (Live(behaviour, true))
                        Send(behaviour, "OnGUI");
                Time.time += Time.deltaTime;
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            Scene.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour behaviour, bool enabled) =>
            behaviour.gameObject.activeSelf && Scene.Contains(behaviour.gameObject) && (behaviour.enabled || !enabled);

        /// <summary>Calls the named method if the script has one, as a coroutine if it returns IEnumerator.</summary>
        internal static void Send(MonoBehaviour behaviour, string message)
        {
            var method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method?.Invoke(behaviour, null) is IEnumerator steps)
                behaviour.StartCoroutine(steps);
        }

        /// <summary>Runs the coroutine at once up to its first yield; none starts on an object that is off.</summary>
        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            if (Live(owner, false))
                Resume(new Routine { Owner = owner, Steps = steps });
        }

        static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.Steps.MoveNext() || !Live(routine.Owner, false))
                return;
            routine.Wake = Time.time + (routine.Steps.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
            routines.Add(routine);
        }

        /// <summary>Stops the coroutines of every script on an object that is turned off or destroyed.</summary>
        internal static void Stop(GameObject gameObject) =>
            routines.RemoveAll(routine => routine.Owner.gameObject == gameObject);

        /// <summary>Keeps the fade drawn, and logs when the screen starts or stops fading.</summary>
        internal static void Draw(float alpha)
        {
            var trend = Math.Sign(alpha - fade);
            fade = alpha;
            if (trend != fadeTrend)
                Write(trend > 0 ? "screen fades to black" : trend < 0 ? "screen fades to clear" : "screen fade stops");
            fadeTrend = trend;
        }

        internal static void Write(string text) => Log.Add(new LogEntry(Time.time, fade, text));
    }
}
