/*
 * Shows, in five text boxes, how the mail processor handled one email: its handling action,
 * archive file, log path, keyword report path and auto-reply report. At PreRender the control
 * first checks the user's MdrEmailIpUser right and redirects anyone without it. Otherwise it
 * copies the values from the inherited EmailInfo.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using GarbeLix.Data;
using log4net;

namespace GarbeLix.Moderator
{
    public partial class EmailGarbeLixControl : EmailDetailsBaseControl
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EmailGarbeLixControl));

        protected Label lblHandlingAction;
        protected TextBox tbHandlingAction;
        protected Label lblArchiving;
        protected TextBox tbArchiving;
        protected Label lblLogging;
        protected TextBox tbLogging;
        protected Label lblKeywordReporting;
        protected TextBox tbKeywordReporting;
        protected Label lblAutoReply;
        protected TextBox tbAutoReply;

        protected void Page_PreRender(object sender, EventArgs e)
        {
            log.Debug(">> Page_PreRender");
            try
            {
                // Without right 8192 the user is sent to the details page, which opens on its
                // summary tab, instead of seeing these processing details; Response.Redirect ends
                // the request, so the fields below are not filled.
                if ((UserInfo.Rights & (int)UserRights.MdrEmailIpUser) == 0)
                {
                    // The email id is URL-encoded so characters such as & or + in it cannot break
                    // the query string.
                    string url = "~/emaildetails.aspx?id=" + Server.UrlEncode(EmailID); log.DebugFormat("Redirecting to {0}", url);
                    Response.Redirect(url);
                }


                // When EmailInfo is null, the text boxes keep whatever text the markup gives them.
                if (EmailInfo != null)
                {
                    tbHandlingAction.Text = EmailInfo.EMLActionRpt;
                    tbArchiving.Text = EmailInfo.ArchFile;
                    tbLogging.Text = EmailInfo.LogPath;
                    tbKeywordReporting.Text = EmailInfo.KRptPath;
                    tbAutoReply.Text = EmailInfo.ARplyRpt;
                }
            }
            finally
            {
                log.Debug("<< Page_PreRender");
            }
        }
    }
}
