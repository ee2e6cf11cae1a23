// A plain stand-in for Unity's UI, not the engine: nothing is drawn, the widgets keep their state.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
    }

    public class Toggle : Component
    {
        public bool isOn;
    }

    // A click is the host calling a script's public method.
    public class Button : Component
    {
    }
}
