// Stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems;
// not Unity): the widgets hold their values and their listeners run; nothing is drawn. As in
// Unity, Instantiate copies the listeners a scene or prefab holds, not the ones scripts add.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public abstract class UnityEventBase
    {
        /// Instantiate's copy: the listeners the scene or prefab holds (added while Engine.Load
        /// builds it), their targets inside the copy mapped to the clones; run-time listeners stay behind.
        internal abstract UnityEventBase CopyPersistent(Func<object, object> aMap);
        internal static T Remap<T>(T aCall, Func<object, object> aMap) where T : Delegate
        {
            object to = aCall.Target == null ? null : aMap(aCall.Target);
            return to == aCall.Target ? aCall : (T)Delegate.CreateDelegate(typeof(T), to, aCall.Method);
        }
    }
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> mCalls = new List<UnityAction>(), mPersistent = new List<UnityAction>();
        public void AddListener(UnityAction call) { mCalls.Add(call); if (Engine.Building) mPersistent.Add(call); }
        /// As in Unity: the scene's own (persistent) listeners stay.
        public void RemoveAllListeners() { mCalls.Clear(); mCalls.AddRange(mPersistent); }
        public void Invoke() { foreach (UnityAction a in mCalls.ToArray()) a(); }
        internal override UnityEventBase CopyPersistent(Func<object, object> aMap)
        {
            var e = (UnityEvent)Activator.CreateInstance(GetType());
            foreach (UnityAction a in mPersistent) { e.mCalls.Add(Remap(a, aMap)); e.mPersistent.Add(Remap(a, aMap)); }
            return e;
        }
    }
    /// <summary>
    /// Unlike Unity, where every UnityEvent inherits RemoveAllListeners and has RemoveListener,
    /// this one-argument event has neither, so its listeners can only be added.
    /// </summary>
    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> mCalls = new List<UnityAction<T0>>(), mPersistent = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { mCalls.Add(call); if (Engine.Building) mPersistent.Add(call); }
        public void Invoke(T0 arg) { foreach (UnityAction<T0> a in mCalls.ToArray()) a(arg); }
        internal override UnityEventBase CopyPersistent(Func<object, object> aMap)
        {
            var e = (UnityEvent<T0>)Activator.CreateInstance(GetType());
            foreach (UnityAction<T0> a in mPersistent) { e.mCalls.Add(Remap(a, aMap)); e.mPersistent.Add(Remap(a, aMap)); }
            return e;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { public virtual bool IsActive() { return isActiveAndEnabled; } }
    public class EventSystem : UIBehaviour
    {
        public int pixelDragThreshold = 10;
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public Material material;
        /// <summary>
        /// An empty body in this stub; in Unity, SetAllDirty marks the graphic's layout, vertices
        /// and material for rebuilding.
        /// </summary>
        public virtual void SetAllDirty() { }
    }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        public string text = "";
        public int fontSize = 14;
        public float lineSpacing = 1;
    }
    public class Image : MaskableGraphic
    {
        public UnityEngine.Sprite sprite;
    }
    public class RawImage : MaskableGraphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public Graphic targetGraphic;
        public bool IsInteractable() { return interactable && isActiveAndEnabled; }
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
        bool mIsOn;
        public bool isOn { get { return mIsOn; } set { if (mIsOn != value) { mIsOn = value; onValueChanged.Invoke(value); } } }
    }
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
    }
    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        public ScrollEvent onValueChanged = new ScrollEvent();
        float mValue;
        public float value { get { return mValue; } set { if (mValue != value) { mValue = value; onValueChanged.Invoke(value); } } }
    }
    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        public class DropdownEvent : UnityEvent<int> { }
        public List<OptionData> options = new List<OptionData>();
        public DropdownEvent onValueChanged = new DropdownEvent();
        public Text captionText;
        int mValue;
        /// <summary>
        /// The value is not clamped in this stub; Unity's Dropdown clamps it to the option indices,
        /// and RefreshShownValue here shows an empty caption for an index past the end.
        /// </summary>
        public int value { get { return mValue; } set { if (mValue != value) { mValue = value; RefreshShownValue(); onValueChanged.Invoke(value); } } }
        public void AddOptions(List<string> o) { foreach (string s in o) options.Add(new OptionData(s)); RefreshShownValue(); }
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
    }
    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;
        public float verticalNormalizedPosition = 1;
        public Scrollbar verticalScrollbar;
    }
    public abstract class LayoutGroup : UIBehaviour { }
    public class HorizontalOrVerticalLayoutGroup : LayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class ContentSizeFitter : UIBehaviour { }

    public class VertexHelper
    {
        readonly List<UIVertex> mVerts = new List<UIVertex>();
        public int currentVertCount { get { return mVerts.Count; } }
        /// <summary>
        /// These index straight into the list, and this stub has no way to add vertices; Unity's
        /// VertexHelper is filled from the graphic's mesh before ModifyMesh runs.
        /// </summary>
        public void PopulateUIVertex(ref UIVertex v, int i) { v = mVerts[i]; }
        public void SetUIVertex(UIVertex v, int i) { mVerts[i] = v; }
    }
    public abstract class BaseMeshEffect : UIBehaviour { public abstract void ModifyMesh(VertexHelper vh); }
}

namespace UnityEngine
{
    public struct UIVertex { public Vector2 uv0; }
}
