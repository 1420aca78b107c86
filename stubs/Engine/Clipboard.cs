// Stand-in for Unity's TextEditor and GUIContent as the game uses them: to put text on the system
// clipboard. The clipboard is kept in memory and reported through Engine.Message.
namespace UnityEngine
{
    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class TextEditor
    {
        internal static string clipboard;
        bool selected;

        public GUIContent content = new GUIContent(string.Empty);

        /// <summary>Focus selects the whole content.</summary>
        public void OnFocus()
        {
            selected = true;
        }

        public void Copy()
        {
            if (selected)
            {
                clipboard = content.text;
                StandIn.Engine.Report("clipboard: " + clipboard);
            }
        }
    }
}
