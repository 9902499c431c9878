/*
 * Application class for the Moderator namespace; its startup handler is empty and does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace GarbeLix.Moderator
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }
    }
}
