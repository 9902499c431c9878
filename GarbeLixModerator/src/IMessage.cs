/*
 * Contract for a page message box with a result type, text, optional link, visibility, and calls
 * to clear it or show a message, warning or error.
 */
using System.Windows.Forms;

namespace GarbeLix.Moderator
{
    public interface IMessage
    {
        DialogResult MessageType { get; set; }
        string Text { get; set; }
        string LinkText { get; set; }
        string Link { get; set; }
        bool Visible { get; set; }

        void Clear();
        void SetMessage(string Text);
        void SetWarning(string Text);
        void SetError(string Text);
    }
}
