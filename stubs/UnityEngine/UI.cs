// Stand-in for Unity's UnityEngine.UI widgets and UnityEngine.EventSystems.EventSystem: they hold
// the values the game sets and reads; nothing is drawn and no input arrives.
using UnityEngine;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        Color m_Color = Color.white;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public RectTransform rectTransform { get { return (RectTransform)transform; } }

        public virtual void SetNativeSize() { }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string m_Text = "";

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public TextAnchor alignment { get; set; }

        public int fontSize { get; set; } = 14;

        public float lineSpacing { get; set; } = 1f;
    }

    public class Image : MaskableGraphic
    {
        float m_FillAmount = 1f;

        public Sprite sprite { get; set; }

        /// <summary>Kept in [0, 1].</summary>
        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }

        /// <summary>The size becomes the texture's size.</summary>
        public override void SetNativeSize()
        {
            if (texture != null) rectTransform.sizeDelta = new Vector2(texture.width, texture.height);
        }
    }

    public class ScrollRect : MonoBehaviour
    {
        public float verticalNormalizedPosition { get; set; }
        public float horizontalNormalizedPosition { get; set; }
    }

    /// <summary>
    /// value is kept within [minValue, maxValue], and a change of it (set from code, or by a change
    /// of the range) calls onValueChanged with the new value, as in Unity.
    /// </summary>
    public class Slider : MonoBehaviour
    {
        float m_Min;
        float m_Max = 1f;
        float m_Value;

        /// <summary>The handler the scene wires to the slider's value-changed event.</summary>
        public System.Action<float> onValueChanged;

        public float minValue
        {
            get { return m_Min; }
            set { m_Min = value; this.value = m_Value; }
        }

        public float maxValue
        {
            get { return m_Max; }
            set { m_Max = value; this.value = m_Value; }
        }

        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp(value, m_Min, m_Max);
                if (v == m_Value) return;
                m_Value = v;
                if (onValueChanged != null) onValueChanged(v);
            }
        }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn = true;
    }

    /// <summary>
    /// text is cut to characterLimit when that is above 0, and a change of it (typed or set from
    /// code) calls onValueChanged with the new text, as in Unity.
    /// </summary>
    public class InputField : MonoBehaviour
    {
        string m_Text = "";

        public int characterLimit { get; set; }

        /// <summary>The handler the scene wires to the field's value-changed event.</summary>
        public System.Action<string> onValueChanged;

        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (v == m_Text) return;
                m_Text = v;
                if (onValueChanged != null) onValueChanged(v);
            }
        }
    }

    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        /// <summary>The last enabled EventSystem.</summary>
        public static EventSystem current { get; set; }

        public int pixelDragThreshold { get; set; } = 10;

        void OnEnable() { current = this; }

        void OnDisable() { if (current == this) current = null; }
    }
}
