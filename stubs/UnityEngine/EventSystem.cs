// Stand-in for the Unity engine's EventSystems: the selection with its Select/Deselect events, the
// input module that the game overrides, and pointer events to UI under the mouse.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public interface IEventSystemHandler
    {
    }

    public interface ISelectHandler : IEventSystemHandler
    {
        void OnSelect(BaseEventData eventData);
    }

    public interface IDeselectHandler : IEventSystemHandler
    {
        void OnDeselect(BaseEventData eventData);
    }

    public interface ISubmitHandler : IEventSystemHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public class BaseEventData
    {
        public GameObject selectedObject;

        public BaseEventData(EventSystem eventSystem)
        {
            selectedObject = eventSystem == null ? null : eventSystem.currentSelectedGameObject;
        }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }
    }

    /// <summary>The raw input that an input module reads; the game replaces it with its own.</summary>
    public class BaseInput : UIBehaviour
    {
        public virtual float GetAxisRaw(string axisName)
        {
            return Input.GetAxisRaw(axisName);
        }

        public virtual bool GetButtonDown(string buttonName)
        {
            // Only Submit (Return) and Cancel (Escape) are known here, and other names give false;
            // Unity's BaseInput reads the input manager's buttons.
            return buttonName == "Submit" ? Input.GetKeyDown(KeyCode.Return) : buttonName == "Cancel" && Input.GetKeyDown(KeyCode.Escape);
        }
    }

    public class BaseInputModule : UIBehaviour
    {
        public BaseInput inputOverride;

        public BaseInput input
        {
            get { return inputOverride != null ? inputOverride : GetComponent<BaseInput>() ?? gameObject.AddComponent<BaseInput>(); }
        }
    }

    /// <summary>Submits the selected object on the input's Submit button, as Unity's does.</summary>
    public class StandaloneInputModule : BaseInputModule
    {
        internal void Process(EventSystem system)
        {
            GameObject selected = system.currentSelectedGameObject;
            // Only Submit is handled; Unity's StandaloneInputModule also sends move, cancel and
            // pointer events.
            if (selected != null && input.GetButtonDown("Submit"))
                foreach (ISubmitHandler h in selected.GetComponents<ISubmitHandler>())
                    h.OnSubmit(new BaseEventData(system));
        }
    }

    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> systems = new List<EventSystem>();
        GameObject selected;
        GameObject pointerOver;
        public GameObject firstSelectedGameObject;

        public static EventSystem current
        {
            get { return systems.LastOrDefault(s => s && s.isActiveAndEnabled); }
        }

        public GameObject currentSelectedGameObject
        {
            get { return selected ? selected : null; }
        }

        public BaseInputModule currentInputModule
        {
            get { return GetComponent<BaseInputModule>(); }
        }

        void OnEnable()
        {
            systems.Add(this);
        }

        void OnDisable()
        {
            systems.Remove(this);
        }

        void Start()
        {
            if (firstSelectedGameObject != null && selected == null)
                SetSelectedGameObject(firstSelectedGameObject);
        }

        public void SetSelectedGameObject(GameObject selection)
        {
            if (selection == selected)
                return;
            GameObject old = selected;
            // The new selection is stored before the deselect handlers run, so they already see
            // it; Unity changes it between the deselect and select calls.
            selected = selection;
            if (old)
                foreach (IDeselectHandler h in old.GetComponents<IDeselectHandler>())
                    h.OnDeselect(new BaseEventData(this));
            if (selection)
                foreach (ISelectHandler h in selection.GetComponents<ISelectHandler>())
                    h.OnSelect(new BaseEventData(this));
        }

        /// <summary>The stand-in draws no UI, so the pointer is over UI only where the start
        /// program put a UI element under it (UI with a BoxCollider is not counted).</summary>
        public bool IsPointerOverGameObject()
        {
            return pointerOver != null;
        }

        static GameObject UIUnderMouse()
        {
            Camera cam = Camera.main;
            if (cam == null)
                return null;
            Vector2 mouse = Input.mousePosition;
            foreach (UI.Graphic g in FindObjectsOfType<UI.Graphic>().Reverse())
            {
                if (!g.raycastTarget || !(g.transform is RectTransform rt) || g.GetComponent<Canvas>() != null)
                    continue;
                Canvas canvas = g.GetComponentInParent<Canvas>();
                // Only world-space canvases are hit, in a box centred on the RectTransform's
                // position that ignores pivot and rotation, unlike Unity's GraphicRaycaster.
                if (canvas == null || canvas.renderMode != RenderMode.WorldSpace)
                    continue;
                Vector3 centre = rt.position;
                Vector3 scale = rt.lossyScale;
                Vector2 half = new Vector2(rt.sizeDelta.x * scale.x / 2, rt.sizeDelta.y * scale.y / 2);
                Vector3 world = cam.ScreenToWorldPoint(mouse);
                if (Mathf.Abs(world.x - centre.x) <= half.x && Mathf.Abs(world.y - centre.y) <= half.y)
                    return g.gameObject;
            }
            return null;
        }

        internal static void Process()
        {
            EventSystem system = current;
            if (system == null)
                return;
            GameObject over = UIUnderMouse();
            if (over != system.pointerOver)
            {
                var data = new PointerEventData(system) { position = Input.mousePosition };
                if (system.pointerOver)
                    foreach (IPointerExitHandler h in system.pointerOver.GetComponentsInParentAll<IPointerExitHandler>())
                        h.OnPointerExit(data);
                if (over)
                    foreach (IPointerEnterHandler h in over.GetComponentsInParentAll<IPointerEnterHandler>())
                        h.OnPointerEnter(data);
                system.pointerOver = over;
            }
            if (over && Input.GetMouseButtonDown(0))
                foreach (IPointerDownHandler h in over.GetComponentsInParentAll<IPointerDownHandler>())
                    h.OnPointerDown(new PointerEventData(system) { position = Input.mousePosition });
            if (system.currentInputModule is StandaloneInputModule module && module.isActiveAndEnabled)
                module.Process(system);
        }
    }

    static class HandlerSearch
    {
        /// <summary>The handlers on the object or, where it has none, on its nearest parent that has.</summary>
        public static IEnumerable<T> GetComponentsInParentAll<T>(this GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                T[] found = t.gameObject.GetComponents<T>();
                if (found.Length > 0)
                    return found;
            }
            return new T[0];
        }
    }
}
