// Stand-in for the Unity engine's UnityEvent and UnityAction.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [System.Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        // What the inspector would have set: copied (and pointed at the clones) by Instantiate.
        [SerializeField]
        List<UnityAction> persistentCalls = new List<UnityAction>();

        /// <summary>Stand-in: a listener as the inspector sets it, kept by Instantiate.</summary>
        public void AddPersistentListener(UnityAction call) { persistentCalls.Add(call); }

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke()
        {
            foreach (UnityAction a in persistentCalls.ToArray())
                a();
            foreach (UnityAction a in listeners.ToArray())
                a();
        }
    }

    [System.Serializable]
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        [SerializeField]
        List<UnityAction<T0>> persistentCalls = new List<UnityAction<T0>>();
        [SerializeField]
        List<UnityAction> persistentVoidCalls = new List<UnityAction>();

        /// <summary>Stand-in: a listener as the inspector sets it, kept by Instantiate.</summary>
        public void AddPersistentListener(UnityAction<T0> call) { persistentCalls.Add(call); }

        /// <summary>Stand-in: a method without the argument, as the inspector can also set.</summary>
        public void AddPersistentListener(UnityAction call) { persistentVoidCalls.Add(call); }

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> a in persistentCalls.ToArray())
                a(arg0);
            foreach (UnityAction a in persistentVoidCalls.ToArray())
                a();
            foreach (UnityAction<T0> a in listeners.ToArray())
                a(arg0);
        }
    }
}
