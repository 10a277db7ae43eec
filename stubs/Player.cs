// Stand-in for the Unity engine: the player loop, time, input and the application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// What the Unity player does for the host: runs frames and feeds them input. Not Unity API.
    /// </summary>
    public static class Player
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        internal static double time;
        static int frame;
        static Vector3 pointer;
        static bool press;
        static bool release;
        static KeyCode key;
        public static bool quitting;

        class Routine
        {
            public IEnumerator body;
            public double due;
            public int frame;
        }

        /// <summary>
        /// A new, empty scene at time 0.
        /// </summary>
        public static void Reset()
        {
            Unload();
            time = 0;
            frame = 0;
            press = false;
            release = false;
            key = KeyCode.None;
            quitting = false;
        }

        internal static void Unload()
        {
            objects.Clear();
            routines.Clear();
        }

        public static void Press(Vector3 at)
        {
            pointer = at;
            press = true;
        }

        public static void Release(Vector3 at)
        {
            pointer = at;
            release = true;
        }

        public static void Hold(KeyCode held)
        {
            key = held;
        }

        /// <summary>
        /// One frame: Awake and Start for new behaviours, Update for all, then the coroutines whose wait is over.
        /// </summary>
        public static void Frame()
        {
            Input.position = pointer;
            Input.down = press;
            Input.up = release;
            Input.key = key;
            press = false;
            release = false;
            key = KeyCode.None;

            // Awake runs here, at the start of the next frame after the object was made, unlike
            // Unity, which calls it as the component is added to an active object.
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && behaviour.enabled)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.enabled)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.frame < frame && time + 1e-6 >= routine.due && routines.Contains(routine))
                {
                    Resume(routine);
                }
            }

            Input.down = false;
            Input.up = false;
            Input.key = KeyCode.None;
            frame++;
            time += 1.0 / Application.targetFrameRate;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.activeSelf)
                {
                    foreach (Component component in gameObject.components)
                    {
                        if (component is MonoBehaviour)
                        {
                            behaviours.Add((MonoBehaviour)component);
                        }
                    }
                }
            }
            return behaviours;
        }

        static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        internal static void Start(IEnumerator body)
        {
            Routine routine = new Routine();
            routine.body = body;
            routines.Add(routine);
            Resume(routine);
        }

        static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            // The wait counts unscaled player time, while Unity's WaitForSeconds waits in time
            // scaled by timeScale.
            routine.due = wait != null ? time + wait.seconds : time;
            routine.frame = frame;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        public static float time
        {
            get { return (float)Player.time; }
        }

        /// <summary>
        /// A fixed 1 / targetFrameRate every frame, unlike Unity, which measures the last frame and
        /// scales it by timeScale; timeScale is never read here.
        /// </summary>
        public static float deltaTime
        {
            get { return 1f / Application.targetFrameRate; }
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        internal static Vector3 position;
        internal static bool down;
        internal static bool up;
        internal static KeyCode key;

        public static Vector3 mousePosition
        {
            get { return position; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && up;
        }

        public static bool GetKey(KeyCode held)
        {
            // Escape counts as held only in the one frame after Hold, unlike Unity, where GetKey
            // stays true while the key is down.
            return held != KeyCode.None && held == key;
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer = 13,
        Android = 11
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// Only logs and sets quitting, unlike Unity, which ends the player.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Player.quitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
