// Stand-in for UnityEngine.UI: the graphics and controls the screens bind. A click is delivered by
// invoking a button's onClick (or setting a toggle's isOn), as the example does.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Material material { get; set; }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public float preferredWidth
        {
            // Ten units per character in this stub; Unity measures the text with its font and
            // settings.
            get { return (text ?? "").Length * 10; }
        }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }

        /// <summary>
        /// Does nothing in this stub; Unity resizes the RectTransform to the sprite's pixel size.
        /// </summary>
        public void SetNativeSize()
        {
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        [SerializeField] bool _isOn;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return _isOn; }
            set
            {
                if (_isOn != value)
                {
                    _isOn = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [SerializeField] string _text = "";
        public Graphic placeholder;
        public OnChangeEvent onValueChanged = new OnChangeEvent();

        public string text
        {
            get { return _text; }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    public class LayoutElement : Behaviour
    {
        public float preferredWidth { get; set; }
        public float preferredHeight { get; set; }
    }

    public class Shadow : Behaviour
    {
    }
}
