/*
 * Message panel that implements IMessage. The result type is kept in view state and chooses the
 * panel's CSS class: Cancel, Abort and No give "error", Ignore and None give "warning", and OK,
 * Retry and Yes give "ok". SetMessage, SetWarning and SetError first call Clear, then set the text
 * and type and show the panel. The link button shows only when it has text; a click raises Click
 * and hides the control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DialogResult = System.Windows.Forms.DialogResult;
using log4net;

namespace GarbeLix.Moderator
{
    public class UserMessageControl : ModeratorControl, IMessage
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UserMessageControl));

        protected Panel pnlMessage;
        protected Literal litText;
        protected Button LinkButton;

        public DialogResult MessageType
        {
            get
            {
                if (ViewState["MessageType"] != null)
                {
                    return (DialogResult)ViewState["MessageType"];
                }

                return DialogResult.None;
            }

            // The CSS class changes only when the value differs from the stored one. For example,
            // setting None when nothing is stored changes nothing, because the getter already
            // returns None.
            set
            {
                if (value != MessageType)
                {
                    ViewState["MessageType"] = value;

                    switch (MessageType)
                    {
                        case DialogResult.Cancel:
                        case DialogResult.Abort:
                        case DialogResult.No:

                            pnlMessage.CssClass = "error";
                            break;

                        case DialogResult.Ignore:
                        case DialogResult.None:

                            pnlMessage.CssClass = "warning";
                            break;

                        case DialogResult.OK:
                        case DialogResult.Retry:
                        case DialogResult.Yes:

                            pnlMessage.CssClass = "ok";
                            break;

                        default:

                            break;
                    }
                }
            }
        }

        public string Text
        {
            get { return litText.Text; }
            set { litText.Text = value; }
        }

        public string LinkText
        {
            get { return LinkButton.Text; }
            // An empty or null text hides the button, so Clear also hides it.
            set
            {
                LinkButton.Text = value;
                LinkButton.Visible = !string.IsNullOrEmpty(LinkButton.Text);
            }
        }

        public string Link
        {
            get
            {
                if (ViewState["Link"] != null)
                {
                    return (string)ViewState["Link"];
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["Link"] = value;
            }
        }

        public event EventHandler Click;

        public void Clear()
        {
            log.Debug("Clear");
            Text = string.Empty;
            LinkText = string.Empty;
            Link = string.Empty;
            // Resetting to OK means a later SetMessage leaves the "ok" class as it is, while
            // SetWarning and SetError still count as a change and set their own class.
            MessageType = DialogResult.OK;
            Visible = false;
        }

        public void SetMessage(string Text)
        {
            log.DebugFormat("SetMessage(Text={0}", Text);
            Clear();
            this.Text = Text;
            this.MessageType = DialogResult.OK;
            this.Visible = true;
        }

        public void SetWarning(string Text)
        {
            log.DebugFormat("SetWarning(Text={0}", Text);
            Clear();
            this.Text = Text;
            this.MessageType = DialogResult.Ignore;
            this.Visible = true;
        }

        public void SetError(string Text)
        {
            log.DebugFormat("SetError(Text={0}", Text);
            Clear();
            this.Text = Text;
            this.MessageType = DialogResult.Cancel;
            this.Visible = true;
        }

        public Button GetButton()
        {
            return LinkButton;
        }

        /// <summary>
        /// Subscribers run first; the control is hidden after they return.
        /// </summary>
        protected void LinkButton_Click(object sender, EventArgs e)
        {
            log.Debug("LinkButton_Click");

            if (this.Click != null)
            {
                Click(this, e);
            }

            this.Visible = false;
        }
    }
}
