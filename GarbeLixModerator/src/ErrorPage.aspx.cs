using System;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using log4net;

namespace GarbeLix.Moderator
{
    /// <summary>
    /// A common error page to delegate to from throughout the tree.
    /// </summary>
    public partial class ErrorPage : ModeratorPage
    {
        /// <summary>
        /// The class-level log.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof (ErrorPage));

        /// <summary>
        /// Event handler for Page_Load.
        /// </summary>
        /// <param name="sender">The object that triggered this event.</param>
        /// <param name="e">Arguments for the event.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            log.Debug(">> Page_Load");

            try
            {
                // The m query value selects the resources "msg.<m>.title" and "msg.<m>.msg". The
                // code comparisons below ignore case.
                string messageCode = Request.QueryString["m"];
                if (messageCode != null)
                {
                    log.DebugFormat("Message code: {0}", messageCode);
                    String title = GetLocalStringResource("msg." + messageCode + ".title");
                    log.DebugFormat("title: {0}", title);
                    
                    String message = GetLocalStringResource("msg." + messageCode + ".msg");
                    log.DebugFormat("message: {0}", message);

                        // The connection, emptydb, schemamismatch & sqlversion cases are the only cases
                        // where we would ever want to display a "Try Again..." hyperlink.
                        if (String.Compare(messageCode, "connection", true) == 0 ||
                            String.Compare(messageCode, "emptydb", true) == 0 ||
                            String.Compare(messageCode, "schemamismatch", true) == 0 ||
                            String.Compare(messageCode, "sqlversion", true) == 0)
                        {
                            // These four codes concern reaching or matching the database, where a
                            // retry may succeed. For other codes lnkLogin keeps its text from
                            // markup.
                            lnkLogin.Text = GetLocalStringResource("msg.tryagain");
                            log.DebugFormat("lnkLogin.Text={0}", lnkLogin.Text);
                        }

                        if (String.Compare(messageCode, "unhandledmsg", true) == 0 &&
                            Session != null && Session["LastError"] != null)
                        {
                            // The stored exception is only written to the debug log and is not
                            // shown on the page.
                            Exception tempEx = (Exception)Session["LastError"];
                            log.Debug("Exception is available: ", tempEx);
                        }
                    

                    // When either resource lookup returns null, the user is signed out and the
                    // session abandoned instead of being shown an empty message.
                    if (title != null && message != null)
                    {
                        lblTitle.Text = title;
                        lblMessage.Text = message;
                    }
                    else
                    {
                        // Forcibly log out and abandon the session.
                        log.Debug("Signing out user.");
                        FormsAuthentication.SignOut();

                        log.Debug("Abandoning session.");
                        // Session can be null when session state is not enabled for this request.
                        if (Session != null)
                            Session.Abandon();
                    }
                }
                else
                {
                    log.Debug("No message code specified");
                }
            }
            finally
            {
                log.Debug("<< Page_Load");
            }
        }
    }
}
