// Stand-in for the outside Khendys.Controls.ExRichTextBox control, which no registry serves:
// a RichTextBox that appends text in a given font and colour. Only what ZenvoZo calls is here.
using System.Drawing;
using System.Windows.Forms;

namespace Khendys.Controls
{
    /// <summary>The sixteen colours that the chat window's colour list offers.</summary>
    public enum RtfColor
    {
        Aqua, Black, Blue, Fuchsia, Gray, Green, Lime, Maroon, Navy, Olive, Purple, Red, Silver, Teal, White, Yellow
    }

    public class ExRichTextBox : RichTextBox
    {
        private RtfColor highlightColor = RtfColor.White;
        private RtfColor textColor = RtfColor.Black;

        /// <summary>Background of inserted text.</summary>
        public RtfColor HiglightColor
        {
            get { return highlightColor; }
            set { highlightColor = value; }
        }

        /// <summary>Colour of text written through Text.</summary>
        public RtfColor TextColor
        {
            get { return textColor; }
            set { textColor = value; ForeColor = Color.FromName(value.ToString()); }
        }

        /// <summary>Adds text at the end, in that font and colour.</summary>
        public void InsertTextAsRtf(string text, Font font, RtfColor color)
        {
            Select(TextLength, 0);
            SelectionFont = font;
            SelectionColor = Color.FromName(color.ToString());
            SelectionBackColor = Color.FromName(highlightColor.ToString());
            SelectedText = text;
        }
    }
}
