/*
 * Shows a warning chosen by the "m" query value, for example the values
 * SecurePage.ProcessException redirects with. Because the page derives from SecurePage, the login,
 * database and user checks run before Page_Load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using log4net;

namespace GarbeLix.Moderator
{
    public class WarningPage : SecurePage
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WarningPage));

        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            log.Debug(">> Page_Load");

            try
            {
                if (Request.QueryString["m"] != null)
                {
                    string key = Request.QueryString["m"];
                    log.DebugFormat("QueryString: m is {0}", key);

                    // Resource keys are built as msg.<m>.title and msg.<m>.msg;
                    // GetLocalStringResource logs a missing key and returns an empty string.
                    object title = GetLocalStringResource("msg." + key + ".title");
                    object msg = GetLocalStringResource("msg." + key + ".msg");

                    if (title != null && msg != null)
                    {
                        lblTitle.Text = title.ToString();
                        lblMessage.Text = msg.ToString();

                        log.DebugFormat("Title: {0}", lblTitle.Text);
                        log.DebugFormat("Message: {0}", lblMessage.Text);
                    }
                }
                else
                {
                    log.Debug("QueryString: m is undefined.");
                    // With no "m" value, the page signs the user out, ends the session, and sends
                    // them to the login page.
                    FormsAuthentication.SignOut();
                    if (Session != null) Session.Abandon();

                    log.Debug("Redirecting to ~/login.aspx");
                    Response.Redirect("login.aspx");
                }

                return;
            }
            finally
            {
                log.Debug("<< Page_Load");
            }
        }
    }
}
