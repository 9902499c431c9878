/*
 * Application-wide hooks log lifecycle events, reject malformed request paths and turn unhandled
 * errors into redirects. A path that fails the Application_BeginRequest check raises a 404
 * HttpException, which Application_Error sends to the page-not-found page when TrapExceptions is
 * on. Other errors are logged, kept in the session under LastError and redirected to the error
 * page. The m query value there tells whether the session holds the exception.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.IO;
using log4net;

namespace GarbeLix.Moderator
{
	public class Global : System.Web.HttpApplication
	{
		/// <summary>An instance of <see href="http://logging.apache.org/log4net/release/sdk/log4net.ILog.html">log4net.ILog</see></summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(Global));

		protected void Application_Start(Object sender, EventArgs e)
		{
			// Logging is configured from config/log4net.config under the application root and
			// reloaded whenever that file changes.
			log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(Path.Combine(HttpRuntime.AppDomainAppPath, "config/log4net.config")));
			log.Debug("Application_Start");
		}

		protected void Application_End(Object sender, EventArgs e)
		{
			log.Debug("Application_End");
		}

		protected void Session_Start(Object sender, EventArgs e)
		{
			log.Debug("Session_Start");
		}

		protected void Session_End(Object sender, EventArgs e)
		{
			log.Debug("Session_End");
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
			log.Debug("Application_BeginRequest");

			// A backslash in the URL path, or a physical path that changes when normalized by
			// GetFullPath, is answered as not found.
			if (Request.Path.IndexOf('\\') >= 0 || Path.GetFullPath(Request.PhysicalPath) != Request.PhysicalPath)
			{
				log.DebugFormat("Throwing a Page Not Found HTTP error. RequestPath is {0}", Request.Path);
				throw new HttpException(404, "Page not found");
			}
		}

		protected void Application_Error(Object sender, EventArgs e)
		{
			log.Debug("Application_Error");

			// With TrapExceptions absent or not "true" in any letter case, nothing is cleared and
			// default error handling applies.
			if (WebConfigurationManager.AppSettings["TrapExceptions"] != null && string.Compare(WebConfigurationManager.AppSettings["TrapExceptions"], "true", true) == 0)
			{
				Exception a = Server.GetLastError();
				HttpException h = a as HttpException;
				if (h != null && h.GetHttpCode() == 404)
				{
					log.Debug("404 (page not found) error detected.");

					// Skipping the redirect when already on either error page prevents a redirect
					// loop; the error then stays uncleared.
					if (Request.Url.PathAndQuery.IndexOf("/pagenotfound.aspx", StringComparison.OrdinalIgnoreCase) < 0 &&
							Request.Url.PathAndQuery.IndexOf("/error.aspx", StringComparison.OrdinalIgnoreCase) < 0)
					{
						log.Debug("Redirecting to ~/pagenotfound.aspx");
						Server.ClearError();
						Response.Redirect("~/pagenotfound.aspx");
					}
				}
				else
				{
					// Reading Session can throw when no session state is available for the
					// request, hence the empty catch.
					try
					{
						if (Session != null)
						{
							Session["LastError"] = a;
						}
					}
					catch
					{
					}

					log.Error("Unhandled exception: ", a);

					Server.ClearError();

					if (Request.Url.PathAndQuery.IndexOf("/error.aspx", StringComparison.OrdinalIgnoreCase) < 0)
					{
						if (a != null && Context.Session != null && Context.Session["LastError"] != null)
						{
							log.Debug("Redirecting to ~/error.aspx?m=unhandledmsg");
							Context.Response.Redirect("~/error.aspx?m=unhandledmsg");
						}
						else
						{
							log.Debug("Redirecting to ~/error.aspx?m=unhandled");
							Context.Response.Redirect("~/error.aspx?m=unhandled");
						}
					}
				}
			}
		}

		public override string GetVaryByCustomString(HttpContext context, string custom)
		{
			// Anonymous users all map to the empty string, so they share one cached copy.
			if (custom == "user")
			{
				if (Context.User.Identity.IsAuthenticated)
				{
					return Context.User.Identity.Name;
				}
				return "";
			}
			return base.GetVaryByCustomString(context, custom);
		}
	}
}
