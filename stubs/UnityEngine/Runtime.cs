// Stand-in for the rest of the Unity engine that the game's scripts call: time, saved prefs, the
// application, sound, the camera, colliders, the log and attributes. What the player would see or
// hear is printed on stdout; the engine's log (Debug.Log, print) goes to stderr.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    /// <summary>Ints kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key)
        {
            return Engine.Prefs.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Engine.Prefs[key] = value;
        }

        public static bool HasKey(string key)
        {
            return Engine.Prefs.ContainsKey(key);
        }

        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            Engine.Prefs.Clear();
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        /// <summary>Ends the host's run, never the process.</summary>
        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.Quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }

    /// <summary>An orthographic camera looking along z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 1;

        /// <summary>The active camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(); }
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (position.y - 0.5f) * 2 * orthographicSize, c.z + position.z);
        }
    }

    public static class Physics2D
    {
        /// <summary>The enabled 2D colliders of active objects whose position lies within radius of point.</summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
        {
            return Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>())
                .Where(c => c.enabled && Vector3.Distance((Vector2)c.transform.position, point) <= radius).ToArray();
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class CircleCollider2D : Collider2D
    {
    }

    public class Rigidbody2D : Component
    {
    }

    public class Collision2D
    {
    }

    public class ScriptableObject : Object
    {
    }

    public class WaitForFixedUpdate
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}
