// Stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems;
// not Unity): the widgets hold their values and their listeners run; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public abstract class UnityEventBase
    {
        public void RemoveAllListeners() { Clear(); }
        protected abstract void Clear();
        /// The copy Instantiate gives a clone: the listeners that call a method of an object inside the
        /// cloned hierarchy call it on that object's clone (as Unity's inspector-set listeners); others are left out.
        internal UnityEventBase CloneFor(System.Collections.Generic.IDictionary<object, object> aMap)
        {
            var e = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (Delegate d in Calls())
                if (d.Target != null && aMap.ContainsKey(d.Target)) e.Calls().Add(Delegate.CreateDelegate(d.GetType(), aMap[d.Target], d.Method));
            return e;
        }
        internal abstract System.Collections.IList Calls();
    }
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> mCalls = new List<UnityAction>();
        public void AddListener(UnityAction call) { mCalls.Add(call); }
        public void RemoveListener(UnityAction call) { mCalls.Remove(call); }
        public void Invoke() { foreach (UnityAction a in mCalls.ToArray()) a(); }
        protected override void Clear() { mCalls.Clear(); }
        internal override System.Collections.IList Calls() { return mCalls; }
        public int GetListenerCount() { return mCalls.Count; }
    }
    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> mCalls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { mCalls.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { mCalls.Remove(call); }
        public void Invoke(T0 arg) { foreach (UnityAction<T0> a in mCalls.ToArray()) a(arg); }
        protected override void Clear() { mCalls.Clear(); }
        internal override System.Collections.IList Calls() { return mCalls; }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { public virtual bool IsActive() { return isActiveAndEnabled; } }
    public class EventSystem : UIBehaviour
    {
        public static EventSystem current;
        public int pixelDragThreshold = 10;
        public GameObject currentSelectedGameObject;
        public void SetSelectedGameObject(GameObject g) { currentSelectedGameObject = g; }
    }
    public class BaseEventData { }
    public class PointerEventData : BaseEventData { public Vector2 position; }
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData e); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData e); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData e); }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public Material material;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public virtual void SetAllDirty() { }
        public virtual void SetVerticesDirty() { }
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { Color c = color; c.a = alpha; color = c; }
        public void CrossFadeColor(Color target, float duration, bool ignoreTimeScale, bool useAlpha) { color = target; }
    }
    public class MaskableGraphic : Graphic { public bool maskable = true; }
    public class Text : MaskableGraphic
    {
        public string text = "";
        public int fontSize = 14;
        public float lineSpacing = 1;
        public Font font;
        public TextAnchor alignment;
        public bool supportRichText = true;
        public FontStyle fontStyle;
        public float preferredHeight { get { return fontSize * (1 + text.Split('\n').Length); } }
        public float preferredWidth { get { return fontSize * text.Length / 2f; } }
    }
    public class Font : Object { }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public class Image : MaskableGraphic
    {
        public UnityEngine.Sprite sprite;
        public UnityEngine.Sprite overrideSprite;
        public float fillAmount = 1;
        public bool preserveAspect;
        public Type type;
        public enum Type { Simple, Sliced, Tiled, Filled }
        public void SetNativeSize() { }
    }
    public class RawImage : MaskableGraphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
        public Texture mainTexture { get { return texture; } }
    }
    public class Mask : UIBehaviour { public bool showMaskGraphic = true; }
    public class RectMask2D : UIBehaviour { }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public Graphic targetGraphic;
        public bool IsInteractable() { return interactable && isActiveAndEnabled; }
        public void Select() { }
    }
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group;
        bool mIsOn;
        public bool isOn { get { return mIsOn; } set { if (mIsOn != value) { mIsOn = value; onValueChanged.Invoke(value); } } }
    }
    public class ToggleGroup : UIBehaviour { public bool allowSwitchOff; }
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue = 0, maxValue = 1;
        public bool wholeNumbers;
        float mValue;
        public float value
        {
            get { return mValue; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers) v = Mathf.Round(v);
                if (v != mValue) { mValue = v; onValueChanged.Invoke(v); }
            }
        }
        public float normalizedValue { get { return maxValue == minValue ? 0 : (value - minValue) / (maxValue - minValue); } set { this.value = minValue + value * (maxValue - minValue); } }
    }
    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        public ScrollEvent onValueChanged = new ScrollEvent();
        public float size = 1;
        float mValue;
        public float value { get { return mValue; } set { if (mValue != value) { mValue = value; onValueChanged.Invoke(value); } } }
    }
    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public UnityEngine.Sprite image;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        public class DropdownEvent : UnityEvent<int> { }
        public List<OptionData> options = new List<OptionData>();
        public DropdownEvent onValueChanged = new DropdownEvent();
        public Text captionText;
        int mValue;
        public int value { get { return mValue; } set { if (mValue != value) { mValue = value; RefreshShownValue(); onValueChanged.Invoke(value); } } }
        public void AddOptions(List<string> o) { foreach (string s in o) options.Add(new OptionData(s)); RefreshShownValue(); }
        public void AddOptions(List<OptionData> o) { options.AddRange(o); RefreshShownValue(); }
        public void ClearOptions() { options.Clear(); mValue = 0; RefreshShownValue(); }
        public void RefreshShownValue() { if (captionText != null) captionText.text = mValue < options.Count ? options[mValue].text : ""; }
    }
    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }
        public SubmitEvent onEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public int characterLimit;
        public Text textComponent;
        public Graphic placeholder;
        string mText = "";
        public string text
        {
            get { return mText; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v != mText) { mText = v; if (textComponent != null) textComponent.text = v; onValueChanged.Invoke(v); }
            }
        }
        public bool isFocused;
        public void ActivateInputField() { isFocused = true; }
        public void DeactivateInputField() { isFocused = false; }
    }
    public class ScrollRect : UIBehaviour
    {
        public RectTransform content, viewport;
        public bool horizontal, vertical = true;
        public float verticalNormalizedPosition = 1, horizontalNormalizedPosition;
        public Vector2 velocity, normalizedPosition;
        public Scrollbar verticalScrollbar;
        public void StopMovement() { velocity = Vector2.zero; }
    }
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectOffset padding = new RectOffset();
        public TextAnchor childAlignment;
    }
    public class RectOffset { public int left, right, top, bottom; }
    public class HorizontalOrVerticalLayoutGroup : LayoutGroup { public float spacing; public bool childForceExpandWidth = true, childForceExpandHeight = true, childControlWidth, childControlHeight; }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class GridLayoutGroup : LayoutGroup { public Vector2 cellSize, spacing; }
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        public FitMode horizontalFit, verticalFit;
        public void SetLayoutVertical() { }
        public void SetLayoutHorizontal() { }
    }
    public class LayoutElement : UIBehaviour { public float minHeight, minWidth, preferredHeight, preferredWidth, flexibleHeight, flexibleWidth; public bool ignoreLayout; }
    public static class LayoutRebuilder { public static void ForceRebuildLayoutImmediate(RectTransform r) { } public static void MarkLayoutForRebuild(RectTransform r) { } }
    public class CanvasScaler : UIBehaviour { public Vector2 referenceResolution; public float matchWidthOrHeight; }
    public class GraphicRaycaster : UIBehaviour { }

    public class VertexHelper
    {
        readonly List<UIVertex> mVerts = new List<UIVertex>();
        public int currentVertCount { get { return mVerts.Count; } }
        public void PopulateUIVertex(ref UIVertex v, int i) { v = mVerts[i]; }
        public void SetUIVertex(UIVertex v, int i) { mVerts[i] = v; }
        public void AddVert(UIVertex v) { mVerts.Add(v); }
        public void Clear() { mVerts.Clear(); }
    }
    public abstract class BaseMeshEffect : UIBehaviour { public abstract void ModifyMesh(VertexHelper vh); }
}

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public struct UIVertex { public Vector3 position; public Color32 color; public Vector2 uv0; }
}
