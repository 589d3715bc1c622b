// Stand-in for the Unity engine's UI (UnityEngine.UI) and Canvas: the widgets hold what is set and
// fire their events when the game or the start program acts on them. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace
    }

    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases()
        {
        }

        public RenderMode renderMode;
        public Camera worldCamera;
        public int sortingOrder;
        public bool overrideSorting;
        public string sortingLayerName = "Default";
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform ?? (RectTransform)gameObject.AddComponentInternal(typeof(RectTransform), false); }
        }

        /// <summary>
        /// Sets the alpha at once and ignores duration; Unity fades the canvas renderer's alpha
        /// over time and leaves color as it was.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            color.a = alpha;
        }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Font : Object
    {
    }

    public class Text : MaskableGraphic
    {
        [SerializeField]
        string textValue = "";
        public int fontSize = 14;
        public Font font;
        public TextAnchor alignment;
        public bool supportRichText = true;

        public virtual string text
        {
            get { return textValue; }
            set { textValue = value ?? ""; }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum FillMethod
        {
            Horizontal,
            Vertical,
            Radial90,
            Radial180,
            Radial360
        }

        public enum Type
        {
            Simple,
            Sliced,
            Tiled,
            Filled
        }

        public Sprite sprite;
        public float fillAmount = 1;
        public Type type;
        public FillMethod fillMethod;
        public bool preserveAspect;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
    }

    public struct Navigation
    {
        public enum Mode
        {
            None = 0,
            Horizontal = 1,
            Vertical = 2,
            Automatic = 3,
            Explicit = 4
        }

        public Mode mode;
        public Selectable selectOnUp, selectOnDown, selectOnLeft, selectOnRight;
    }

    public class Selectable : UIBehaviour, ISelectHandler
    {
        static readonly List<Selectable> allSelectables = new List<Selectable>();
        public Navigation navigation = new Navigation { mode = Navigation.Mode.Automatic };
        public bool interactable = true;
        public Graphic targetGraphic;

        public Image image
        {
            get { return targetGraphic as Image; }
            set { targetGraphic = value; }
        }

        protected virtual void OnEnable()
        {
            allSelectables.Add(this);
        }

        protected virtual void OnDisable()
        {
            allSelectables.Remove(this);
        }

        public virtual void Select()
        {
            if (EventSystem.current != null)
                EventSystem.current.SetSelectedGameObject(gameObject);
        }

        public virtual void OnSelect(BaseEventData eventData)
        {
        }

        /// <summary>
        /// Reads only this selectable's flag; Unity also returns false when a parent CanvasGroup
        /// has interactable off.
        /// </summary>
        public bool IsInteractable()
        {
            return interactable;
        }

        public Selectable FindSelectableOnUp() { return Find(navigation.selectOnUp, Vector3.up); }
        public Selectable FindSelectableOnDown() { return Find(navigation.selectOnDown, Vector3.down); }
        public Selectable FindSelectableOnLeft() { return Find(navigation.selectOnLeft, Vector3.left); }
        public Selectable FindSelectableOnRight() { return Find(navigation.selectOnRight, Vector3.right); }

        /// <summary>Explicit navigation gives its neighbour; automatic the nearest active
        /// selectable that lies in that direction.</summary>
        Selectable Find(Selectable explicitOne, Vector3 dir)
        {
            if (navigation.mode == Navigation.Mode.Explicit)
                return explicitOne;
            // Horizontal and Vertical modes fall through to the automatic search in every
            // direction, whereas Unity returns null for up and down in Horizontal mode and for
            // left and right in Vertical mode.
            if (navigation.mode == Navigation.Mode.None)
                return null;
            Vector3 here = transform.position;
            return allSelectables
                .Where(s => s != this && s && s.isActiveAndEnabled && s.interactable && Vector3.Dot(s.transform.position - here, dir) > 0)
                .OrderBy(s => (s.transform.position - here).sqrMagnitude / Mathf.Max(Vector3.Dot((s.transform.position - here).normalized, dir), 0.01f))
                .FirstOrDefault();
        }
    }

    public class Button : Selectable, ISubmitHandler
    {
        [System.Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnSubmit(BaseEventData eventData)
        {
            if (isActiveAndEnabled && interactable)
                onClick.Invoke();
        }
    }

    public class Toggle : Selectable
    {
        [System.Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        [SerializeField]
        bool isOnValue;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public Graphic graphic;

        public bool isOn
        {
            get { return isOnValue; }
            set
            {
                if (isOnValue == value)
                    return;
                isOnValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Selectable
    {
        [System.Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField]
        float valueValue;
        public float minValue;
        public float maxValue = 1;
        public bool wholeNumbers;
        public SliderEvent onValueChanged = new SliderEvent();

        public float value
        {
            get { return valueValue; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers)
                    v = Mathf.Round(v);
                if (v == valueValue)
                    return;
                valueValue = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable, IDeselectHandler
    {
        public enum ContentType
        {
            Standard,
            Autocorrected,
            IntegerNumber,
            DecimalNumber,
            Alphanumeric,
            Name,
            EmailAddress,
            Password,
            Pin,
            Custom
        }

        [System.Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [System.Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [SerializeField]
        string textValue = "";
        public int characterLimit;
        public ContentType contentType;
        public Text textComponent;
        public Graphic placeholder;
        public SubmitEvent onEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public bool isFocused { get; private set; }

        public string text
        {
            get { return textValue; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit)
                    v = v.Substring(0, characterLimit);
                if (v == textValue)
                    return;
                textValue = v;
                if (textComponent != null)
                    textComponent.text = v;
                onValueChanged.Invoke(v);
            }
        }

        public void ActivateInputField()
        {
            isFocused = true;
            Select();
        }

        public void DeactivateInputField()
        {
            isFocused = false;
        }

        /// <summary>Another object selected takes the focus away.</summary>
        public void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField();
        }

        /// <summary>Stand-in: a typed character, as the keyboard gives it to the focused field;
        /// '\n' ends the edit, '\b' deletes.</summary>
        public void TypeCharacter(char c)
        {
            if (c == '\n' || c == '\r')
            {
                isFocused = false;
                onEndEdit.Invoke(text);
            }
            else if (c == '\b')
            {
                if (text.Length > 0)
                    text = text.Substring(0, text.Length - 1);
            }
            else
            {
                // Characters are appended as they come: contentType rejects nothing here, while
                // Unity's field drops, for instance, letters typed into an IntegerNumber field.
                text = text + c;
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;
        public RectTransform viewport;
        public float verticalNormalizedPosition = 1;
        public float horizontalNormalizedPosition;
    }

    public class LayoutElement : UIBehaviour
    {
        public float preferredHeight, preferredWidth;
    }
}
