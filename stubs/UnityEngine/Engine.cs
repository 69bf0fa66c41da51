// Stand-in for the Unity engine, not the engine: the frame loop, input, time, screen, resources and
// logging, driven by the host program instead of a player build.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's handle on the engine: one call runs one frame.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> pendingDestroys = new List<GameObject>();

        /// <summary>
        /// Empties the scene before a level is built.
        /// </summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            pendingDestroys.Clear();
            Input.heldKeys.Clear();
            Input.pressedKeys.Clear();
            Input.leftButtonPressed = false;
        }

        /// <summary>
        /// Moves the bodies, delivers a click on an active object, calls Start once and Update on
        /// each active, enabled behaviour, then destroys what was destroyed and ends the frame's input.
        /// </summary>
        public static void Step(GameObject clicked = null)
        {
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.transform.position += body.velocity * Time.deltaTime;
            }
            if (clicked != null && clicked.activeInHierarchy)
            {
                foreach (MonoBehaviour behaviour in clicked.components.OfType<MonoBehaviour>().ToList())
                {
                    Send(behaviour, "OnMouseDown");
                }
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Send(behaviour, "Start");
                    }
                    Send(behaviour, "Update");
                }
            }
            foreach (GameObject gameObject in pendingDestroys.ToList())
            {
                DestroyNow(gameObject);
            }
            pendingDestroys.Clear();
            Input.pressedKeys.Clear();
            Input.leftButtonPressed = false;
        }

        /// <summary>
        /// Calls a message by name; an error thrown by a script is printed and the game goes on.
        /// </summary>
        internal static void Send(Component target, string message)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error in " + target.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        private static void DestroyNow(GameObject gameObject)
        {
            if (gameObject.activeInHierarchy)
            {
                gameObject.SetActive(false);
            }
            gameObject.transform.SetParent(null);
            MarkDestroyed(gameObject);
        }

        private static void MarkDestroyed(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform)
            {
                MarkDestroyed(child.gameObject);
            }
            gameObject.destroyed = true;
            GameObject.all.Remove(gameObject);
        }
    }

    public enum KeyCode
    {
        Return = 13,
        A = 97,
        D = 100
    }

    /// <summary>
    /// Keys and the left button are set by the host; what is pressed lasts one frame.
    /// </summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> pressedKeys = new HashSet<KeyCode>();
        public static bool leftButtonPressed;

        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key)
        {
            return heldKeys.Contains(key) || pressedKeys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressedKeys.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && leftButtonPressed;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; set; } = 1f / 60f;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log: " + message);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Loads from the Resources folder beside the program; null when the file is missing.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            return File.Exists(file) ? new T { name = path } : null;
        }
    }
}
