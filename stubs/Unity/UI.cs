// Stand-in for UnityEngine.Events (UnityEvent and its listeners) and UnityEngine.UI (buttons, toggles, texts,
// images, input fields, sliders): the widgets hold their values and run their listeners.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase : ICloneOnInstantiate
    {
        public abstract void RemoveAllListeners();
        /// <summary>A copy made by Instantiate starts with no listeners added by code, as in Unity.</summary>
        public object CloneFor(Dictionary<Object, Object> map) => Activator.CreateInstance(GetType());
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public override void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { foreach (var l in listeners.ToList()) l(); }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
        public override void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg) { foreach (var l in listeners.ToList()) l(arg); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public abstract class Graphic : Behaviour
    {
        Material materialValue;
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        /// <summary>
        /// With no material assigned, each graphic here makes and keeps its own new Material, where
        /// Unity returns the shared default material.
        /// </summary>
        public virtual Material material { get { return materialValue ??= new Material(); } set { materialValue = value; } }
        public virtual void SetNativeSize() { }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
        public override void SetNativeSize()
        {
            if (sprite != null && sprite.rect.width > 0 && transform is RectTransform rt) rt.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public Font font { get; set; } = new Font();
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
    }

    public class Shadow : Behaviour
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
    }

    public class Outline : Shadow { }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
        public Image image => GetComponent<Image>();
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    /// <summary>Toggles under one group: one is on at a time. A toggle joins the group on its parent unless one is set.</summary>
    public class ToggleGroup : Behaviour
    {
        public bool allowSwitchOff { get; set; }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        bool on;
        ToggleGroup groupValue;
        public ToggleEvent onValueChanged = new ToggleEvent();
        /// <summary>
        /// Unity's Toggle has no fallback to a ToggleGroup on its parent, so a toggle without an
        /// assigned group stands alone.
        /// </summary>
        public ToggleGroup group { get { return groupValue ?? transform.parent?.GetComponent<ToggleGroup>(); } set { groupValue = value; } }

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                var g = group;
                if (value && g != null)
                    foreach (var other in g.transform.root.gameObject.GetComponentsInChildren<Toggle>(true))
                        if (other != this && other.group == g) other.isOn = false;
                onValueChanged.Invoke(value);
            }
        }

        /// <summary>What a tap does: flips, except that a toggle that is on in a group stays on.</summary>
        public void Click()
        {
            var g = group;
            if (isOn && g != null && !g.allowSwitchOff) return;
            isOn = !isOn;
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        string textValue = "";
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public OnChangeEvent onEndEdit = new OnChangeEvent();
        public string text
        {
            get { return textValue; }
            set { value ??= ""; if (value == textValue) return; textValue = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        float v;
        public float value { get { return v; } set { v = Math.Max(minValue, Math.Min(maxValue, value)); } }
    }

    public class Scrollbar : Selectable
    {
        float s = 0.2f, v;
        public float size { get { return s; } set { s = Math.Max(0, Math.Min(1, value)); } }
        public float value { get { return v; } set { v = Math.Max(0, Math.Min(1, value)); } }
    }
}
