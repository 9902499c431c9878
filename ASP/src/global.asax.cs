/*
 * Application class that, on startup, creates a GlobalResourceProvider and passes it to a new
 * AspNetResourceProviderFactory; its Page_Init and Page_Load handlers are empty and do nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Resources;
using System.Web.UI.HtmlControls;

using GarbeLix.Moderator;

public partial class global_asax : System.Web.HttpApplication
{
    protected void Application_Start(object sender, EventArgs e)
    {
        GlobalResourceProvider prov = new GlobalResourceProvider();
        AspNetResourceProviderFactory resProvider = new AspNetResourceProviderFactory(prov);
        
    }

    protected void Page_Init(object sender, EventArgs e)
    {

    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
