// Stand-in for the Unity engine's Input: keys, mouse and typed text, fed by the start program
// through SetKey, SetMouseButton, MoveMouse and Type (stand-in methods); no touches, no joysticks.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly List<(KeyCode key, bool pressed)> pending = new List<(KeyCode, bool)>();
        static readonly HashSet<KeyCode> releaseNext = new HashSet<KeyCode>();
        static string typedNext = "";
        static Vector3 mouseWorld;

        public static string inputString { get; private set; } = "";

        public static Touch[] touches
        {
            get { return new Touch[0]; }
        }

        public static int touchCount
        {
            get { return 0; }
        }

        public static Vector3 mousePosition
        {
            get
            {
                // As the engine gives it: screen pixels, z always 0.
                Camera cam = Camera.main;
                // With no main camera, the world point's x and y come back unchanged as pixels.
                Vector3 screen = cam == null ? mouseWorld : cam.WorldToScreenPoint(mouseWorld);
                return new Vector3(screen.x, screen.y, 0);
            }
        }

        public static bool anyKey
        {
            get { return held.Count > 0; }
        }

        public static bool anyKeyDown
        {
            get { return down.Count > 0; }
        }

        /// <summary>Stand-in: the key goes down (or up) at the next frame.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            pending.Add((key, pressed));
        }

        /// <summary>Stand-in: the key is down for the next frame only.</summary>
        public static void Press(KeyCode key)
        {
            SetKey(key, true);
            releaseNext.Add(key);
        }

        /// <summary>Stand-in: text that arrives in inputString at the next frame.</summary>
        public static void Type(string text)
        {
            typedNext += text;
        }

        /// <summary>Stand-in: puts the mouse at a world point.</summary>
        public static void MoveMouse(Vector3 worldPoint)
        {
            mouseWorld = worldPoint;
        }

        internal static void BeginFrame()
        {
            foreach ((KeyCode key, bool pressed) in pending)
            {
                if (pressed && held.Add(key))
                    down.Add(key);
                else if (!pressed && held.Remove(key))
                    up.Add(key);
            }
            pending.Clear();
            inputString = typedNext;
            typedNext = "";
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            foreach (KeyCode key in releaseNext)
                SetKey(key, false);
            releaseNext.Clear();
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up.Contains(key);
        }

        public static bool GetKeyDown(string name)
        {
            // The name is matched against KeyCode names with spaces removed, and an unknown name
            // gives false where Unity throws; Unity names such as "up" or "1" do not reach UpArrow
            // or Alpha1 here.
            return Enum.TryParse(name.Replace(" ", ""), true, out KeyCode key) && GetKeyDown(key);
        }

        public static bool GetMouseButton(int button)
        {
            return GetKey(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return GetKeyDown(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return GetKeyUp(KeyCode.Mouse0 + button);
        }

        public static float GetAxis(string axisName)
        {
            // There is no smoothing here; Unity's GetAxis eases toward the raw value by the axis's
            // gravity and sensitivity.
            return GetAxisRaw(axisName);
        }

        public static float GetAxisRaw(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal":
                    return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1 : 0);
                case "Vertical":
                    return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1 : 0);
                default:
                    return 0;
            }
        }
    }
}
