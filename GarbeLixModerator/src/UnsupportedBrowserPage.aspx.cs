/*
 * Target of CheckBrowser's redirect. It derives from Page rather than ModeratorPage, so it does
 * not re-run the browser check that sent the request here, which would redirect again. On load it
 * signs the user out of forms authentication.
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
    public class UnsupportedBrowserPage : System.Web.UI.Page
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UnsupportedBrowserPage));

        protected System.Web.UI.WebControls.Literal lblTitle;
        protected System.Web.UI.WebControls.Literal lblText;
        protected System.Web.UI.WebControls.Literal lblMSIE;
        protected System.Web.UI.WebControls.Literal lblFirefox;
        protected System.Web.UI.WebControls.Literal lblOpera;
        protected System.Web.UI.WebControls.Literal lblSafari;
        protected System.Web.UI.WebControls.Literal lblChrome;

        protected void Page_Load(object sender, EventArgs e)
        {
            log.Debug("Page_Load");
            FormsAuthentication.SignOut();
        }
    }
}
