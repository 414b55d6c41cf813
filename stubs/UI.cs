// Stand-ins for Unity's UI and event-system types, for TextMesh Pro and for the Wilberforce
// colour-blindness camera effect (not those packages): they keep their values, draw nothing, and
// each tells its state in one line.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public override string ToString() => base.ToString() + " \"" + text + "\"";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public override string ToString() => base.ToString() + " " + sprite?.name;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta;
        public GameObject pointerDrag;
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}

namespace TMPro
{
    public enum FontStyles { Normal = 0, Strikethrough = 64 }

    public class TMP_Text : Behaviour
    {
        public string text = "";
        public FontStyles fontStyle;
        public override string ToString() => base.ToString() + " \"" + text + "\" " + fontStyle;
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_Dropdown : Behaviour
    {
        public int value;
        public override string ToString() => base.ToString() + " value " + value;
    }

    // An input field calls Validate for each typed character; (char)0 rejects it.
    public abstract class TMP_InputValidator : Object
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}

namespace Wilberforce
{
    // The colour-blindness camera effect: a renderer, so it keeps the type and draws nothing.
    public class Colorblind : MonoBehaviour
    {
        public static int Type;
        public override string ToString() => "Colorblind Type " + Type;
    }
}
