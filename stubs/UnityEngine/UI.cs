// Stand-in for the Unity engine's UI components that the game's scripts use; each change a player
// would see is a screen line.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown = "";

        public string text
        {
            get { return shown; }
            set { Engine.Change(ref shown, value, name, value); }
        }
    }

    public class Button : Behaviour
    {
        bool on = true;

        public bool interactable
        {
            get { return on; }
            set { Engine.Change(ref on, value, name, value ? "interactable" : "not interactable"); }
        }
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Unlike Unity's slider, which clamps to its range and fires onValueChanged, this is a
        /// plain field.
        /// </summary>
        public float value;
    }

    public class Image : Behaviour
    {
        float fill = 1f;

        public float fillAmount
        {
            get { return fill; }
            set { Engine.Change(ref fill, value, name, "fill " + value); }
        }
    }

    public class Scrollbar : Behaviour
    {
        float position;

        public float value
        {
            get { return position; }
            set { Engine.Change(ref position, value, name, "scroll " + value); }
        }
    }

    public class ScrollRect : Behaviour
    {
        public Scrollbar horizontalScrollbar;
    }
}
