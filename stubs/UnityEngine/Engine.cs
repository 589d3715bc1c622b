// The stand-in engine's frame loop (not a Unity type): it sends the lifecycle messages by name as
// Unity does, runs coroutines and Invokes, destroys objects at the end of the frame and loads the
// scene asked for. The start program calls Step() once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float repeat;
        }

        class PendingDestroy
        {
            public Object target;
            public float due;
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly HashSet<Component> awakened = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<PendingDestroy> destroyQueue = new List<PendingDestroy>();
        static List<Component> deferred;
        static float fixedAccumulator;
        static GameObject mouseOver, mouseDownOn;

        /// <summary>The project's script execution order: types listed run their messages before
        /// (negative) or after (positive) the others, which keep their order.</summary>
        public static readonly Dictionary<Type, int> ExecutionOrder = new Dictionary<Type, int>();

        /// <summary>Exceptions thrown by the game's scripts, logged as Unity logs them.</summary>
        public static int ExceptionCount;

        /// <summary>Set by Application.Quit; the start program ends when it sees it.</summary>
        public static bool QuitRequested;

        public const float FrameTime = 1f / 60f;

        /// <summary>Runs one frame of the game.</summary>
        public static void Step()
        {
            // Each frame advances time by exactly FrameTime, whatever the wall clock does. In
            // Unity, deltaTime is the real time the frame took.
            Time.BeginFrame(FrameTime);
            Input.BeginFrame();
            RunStarts();
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                SendToAll("FixedUpdate");
            }
            MouseMessages();
            EventSystems.EventSystem.Process();
            SendToAll("Update");
            RunInvokes();
            ResumeCoroutines(false);
            RunStarts();
            SendToAll("LateUpdate");
            ResumeCoroutines(true);
            RunDestroys();
            Input.EndFrame();
            SceneManagement.SceneManager.EndOfFrame();
        }

        /// <summary>Creates objects (a scene, a prefab) as Unity loads them: every reference is set
        /// before any Awake runs.</summary>
        public static void Build(Action build)
        {
            bool outer = deferred == null;
            if (outer)
                deferred = new List<Component>();
            try
            {
                build();
            }
            finally
            {
                if (outer)
                {
                    List<Component> list = deferred;
                    deferred = null;
                    foreach (Component c in list)
                        if (c && c.gameObject.activeInHierarchy && !awakened.Contains(c))
                            Awaken(c);
                }
            }
        }

        /// <summary>Makes a prefab template: an object outside the scene, never run or found,
        /// that survives scene loads and is cloned by Instantiate.</summary>
        public static GameObject CreateTemplate(string name)
        {
            var go = new GameObject(name);
            go.isTemplate = true;
            go.dontDestroyOnLoad = true;
            return go;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
                return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null)
                    break;
            }
            methods[(type, name)] = found;
            return found;
        }

        internal static object Send(Component c, string message)
        {
            MethodInfo m = FindMethod(c.GetType(), message);
            if (m == null)
                return null;
            try
            {
                object result = m.Invoke(c, null);
                if (result is IEnumerator routine && m.ReturnType == typeof(IEnumerator) && c is MonoBehaviour mb)
                    StartCoroutine(mb, routine);
                return result;
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
                return null;
            }
        }

        public static void LogException(Exception e)
        {
            ExceptionCount++;
            Debug.LogException(e);
        }

        static bool Runs(Component c)
        {
            return c && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
        }

        static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToList())
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components.ToList())
                    if (c is MonoBehaviour mb && awakened.Contains(mb))
                        list.Add(mb);
            }
            return list.OrderBy(mb => ExecutionOrder.TryGetValue(mb.GetType(), out int order) ? order : 0);
        }

        static void SendToAll(string message)
        {
            foreach (MonoBehaviour mb in LiveBehaviours().ToList())
                if (Runs(mb) && started.Contains(mb))
                    Send(mb, message);
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                List<MonoBehaviour> toStart = LiveBehaviours().Where(mb => mb.enabled && !started.Contains(mb)).ToList();
                if (toStart.Count == 0)
                    return;
                foreach (MonoBehaviour mb in toStart)
                {
                    if (!Runs(mb) || started.Contains(mb))
                        continue;
                    started.Add(mb);
                    Send(mb, "Start");
                }
            }
        }

        internal static void Awaken(Component c)
        {
            if (deferred != null)
            {
                deferred.Add(c);
                return;
            }
            if (!awakened.Add(c))
                return;
            if (c is MonoBehaviour)
            {
                Send(c, "Awake");
                if (Runs(c))
                    Send(c, "OnEnable");
            }
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToList())
            {
                if (!c || !(c is Behaviour b))
                    continue;
                if (nowActive)
                {
                    if (!awakened.Contains(c))
                        Awaken(c);
                    else if (b.enabled && c is MonoBehaviour)
                        Send(c, "OnEnable");
                }
                else
                {
                    if (c is MonoBehaviour mb)
                        StopCoroutines(mb, null, null);
                    if (awakened.Contains(c) && b.enabled && c is MonoBehaviour)
                        Send(c, "OnDisable");
                }
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    ActiveChanged(child.gameObject, nowActive);
        }

        internal static void EnabledChanged(Behaviour b, bool nowEnabled)
        {
            if (!(b is MonoBehaviour) || !awakened.Contains(b))
                return;
            Send(b, nowEnabled ? "OnEnable" : "OnDisable");
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroyQueue.Add(new PendingDestroy { target = obj, due = Time.time + delay });
        }

        static void RunDestroys()
        {
            foreach (PendingDestroy p in destroyQueue.Where(p => p.due <= Time.time).ToList())
            {
                destroyQueue.Remove(p);
                DestroyNow(p.target);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj)
                return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                    ActiveChanged(go, false);
                DestroyHierarchy(go);
                if (go.transform.parent != null)
                    go.transform.parent.children.Remove(go.transform);
            }
            else if (obj is Component c)
            {
                // Destroying a Transform destroys its whole GameObject here. Unity refuses to
                // destroy a Transform and logs an error instead.
                if (c is Transform)
                {
                    DestroyNow(c.gameObject);
                    return;
                }
                if (c is MonoBehaviour mb)
                {
                    StopCoroutines(mb, null, null);
                    if (Runs(mb) && awakened.Contains(mb))
                        Send(mb, "OnDisable");
                    if (awakened.Contains(mb))
                        Send(mb, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                Forget(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void DestroyHierarchy(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList())
                DestroyHierarchy(child.gameObject);
            foreach (Component c in go.components.ToList())
            {
                if (c is MonoBehaviour mb)
                {
                    CancelInvokes(mb, null);
                    if (awakened.Contains(mb))
                        Send(mb, "OnDestroy");
                }
                Forget(c);
            }
            go.destroyed = true;
            GameObject.all.Remove(go);
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            awakened.Remove(c);
            started.Remove(c);
            if (c is MonoBehaviour mb)
                CancelInvokes(mb, null);
        }

        /// <summary>Destroys every object of the scene that is not kept across loads.</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject go in GameObject.all.ToList())
                if (go && go.transform.parent == null && !go.dontDestroyOnLoad)
                    DestroyNow(go);
            destroyQueue.RemoveAll(p => !p.target);
        }

        // Coroutines.

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
                return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            c.stack.Push(routine);
            Advance(c);
            if (!c.finished)
                coroutines.Add(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            c.waitingOn = null;
            while (c.stack.Count > 0 && !c.stopped)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    LogException(e);
                    c.stack.Clear();
                    break;
                }
                if (!more)
                {
                    c.stack.Pop();
                    continue;
                }
                object current = top is CustomYieldInstruction ? null : top.Current;
                if (current is IEnumerator nested)
                {
                    c.stack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds w)
                    c.waitingOn = Time.time + w.seconds;
                else
                    c.waitingOn = current;
                return;
            }
            c.finished = true;
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.waitingOn;
            if (w is WaitForEndOfFrame)
                return endOfFrame;
            if (endOfFrame)
                return false;
            if (w is float until)
                return Time.time >= until;
            if (w is Coroutine other)
                return other.finished || other.stopped;
            if (w is AsyncOperation op)
                return op.isDone;
            // Any yielded value not matched above ends up here, including null and any
            // WaitForFixedUpdate, and resumes at the next pass after Update. In Unity, a yielded
            // WaitForFixedUpdate resumes after the next fixed step.
            return true;
        }

        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.stopped || c.finished || !c.owner)
                {
                    coroutines.Remove(c);
                    continue;
                }
                if (!Ready(c, endOfFrame))
                    continue;
                Advance(c);
                if (c.finished || c.stopped)
                    coroutines.Remove(c);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner != owner && !ReferenceEquals(c.owner, owner))
                    continue;
                if (routine != null && c.routine != routine)
                    continue;
                if (methodName != null && !c.routine.GetType().Name.Contains("<" + methodName + ">"))
                    continue;
                c.stopped = true;
            }
        }

        // Invoke.

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, repeat = repeat });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invocations.Any(i => ReferenceEquals(i.owner, owner) && i.method == method);
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invocations.Where(i => i.due <= Time.time).ToList())
            {
                if (!invocations.Contains(i))
                    continue;
                if (!i.owner)
                {
                    invocations.Remove(i);
                    continue;
                }
                if (i.repeat > 0)
                    i.due += i.repeat;
                else
                    invocations.Remove(i);
                if (i.owner.gameObject.activeInHierarchy)
                    Send(i.owner, i.method);
            }
        }

        // Mouse messages to the colliders under the mouse.

        static void MouseMessages()
        {
            Camera cam = Camera.main;
            GameObject over = cam == null ? null : Physics.ObjectAt(cam.ScreenToWorldPoint(Input.mousePosition));
            // OnMouseOver is never sent while the pointer stays on the same object, unlike Unity,
            // which sends it every frame.
            if (over != mouseOver)
            {
                if (mouseOver)
                    mouseOver.SendMessage("OnMouseExit");
                if (over)
                    over.SendMessage("OnMouseEnter");
                mouseOver = over;
            }
            if (Input.GetMouseButtonDown(0) && over)
            {
                mouseDownOn = over;
                over.SendMessage("OnMouseDown");
            }
            else if (Input.GetMouseButton(0) && mouseDownOn)
            {
                mouseDownOn.SendMessage("OnMouseDrag");
            }
            if (Input.GetMouseButtonUp(0) && mouseDownOn)
            {
                GameObject wasDown = mouseDownOn;
                mouseDownOn = null;
                wasDown.SendMessage("OnMouseUp");
                if (wasDown == over)
                    wasDown.SendMessage("OnMouseUpAsButton");
            }
        }
    }
}
