/*
 * Page with title and message literals; Page_Load does nothing, and as a plain Page it runs no
 * browser or login check.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace GarbeLix.Moderator
{
    public class PageNotFound : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Literal lblTitle;
        protected System.Web.UI.WebControls.Literal lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
