// Stand-in for the Unity engine's player loop and scene loading. Not Unity's API: the host (the
// example) registers a builder for each scene by name, loads the first one and calls Step for each
// fixed step. The scene's objects, the saved prefs and the quit flag live here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly SortedDictionary<string, int> Prefs = new SortedDictionary<string, int>();
        public static string SceneName;
        public static bool Quit;
        internal static string Pending;
        static List<(MonoBehaviour, IEnumerator)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        /// <summary>A fresh start of the app: no objects, no prefs, time and sound as at launch.</summary>
        public static void Reset()
        {
            Objects.Clear();
            Prefs.Clear();
            coroutines.Clear();
            Pending = null;
            Quit = false;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Social.Active = Social.None;
        }

        /// <summary>Takes an object out of the running scene, so that only its clones run.</summary>
        public static GameObject Prefab(GameObject go)
        {
            Objects.Remove(go);
            return go;
        }

        public static void Load(string name)
        {
            foreach (GameObject go in Objects.Where(o => !o.kept))
            {
                go.destroyed = true;
            }
            Objects.RemoveAll(o => o.destroyed);
            SceneName = name;
            Console.WriteLine("scene " + name + " loaded");
            Scenes[name]();
        }

        public static void Step()
        {
            List<MonoBehaviour> scripts = Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour s in scripts.Where(s => !s.awoken && Runs(s)))
            {
                s.awoken = true;
                Call(s, "Awake", null, out _);
            }
            foreach (MonoBehaviour s in scripts.Where(s => !s.started && Runs(s)))
            {
                s.started = true;
                Call(s, "Start", null, out _);
            }
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour s in scripts.Where(s => s.started && Runs(s)))
                {
                    Call(s, "FixedUpdate", null, out _);
                }
                List<(MonoBehaviour, IEnumerator)> waiting = coroutines;
                coroutines = new List<(MonoBehaviour, IEnumerator)>();
                foreach ((MonoBehaviour s, IEnumerator routine) in waiting.Where(w => Runs(w.Item1)))
                {
                    Resume(s, routine);
                }
            }
            foreach (MonoBehaviour s in scripts.Where(s => s.started && Runs(s)))
            {
                Call(s, "Update", null, out _);
            }
            if (Pending != null)
            {
                string name = Pending;
                Pending = null;
                Load(name);
            }
        }

        static bool Runs(MonoBehaviour s)
        {
            return s.enabled && !s.gameObject.destroyed && s.gameObject.activeInHierarchy;
        }

        internal static void Resume(MonoBehaviour s, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add((s, routine));
            }
        }

        /// <summary>Calls a script's method by name, public or private, as the engine does.</summary>
        internal static bool Call(MonoBehaviour s, string method, object arg, out object result)
        {
            result = null;
            MethodInfo m = s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
            {
                return false;
            }
            try
            {
                result = m.Invoke(s, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}
