using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.Security.Principal;
using log4net;
using GarbeLix.Data;
using GarbeLix.Data.DataException;

namespace GarbeLix.Moderator
{
	public class LoginPage : ModeratorPage
	{
		/// <summary>An instance of <see href="http://logging.apache.org/log4net/release/sdk/log4net.ILog.html">log4net.ILog</see></summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(LoginPage));

		/// <summary>The Web Control ScriptManager1</summary>
		protected ScriptManager ScriptManager1;

		/// <summary>The Web Control lblWelcome</summary>
		protected Literal lblWelcome;

		/// <summary>The Web Control lblMessage</summary>
		protected Literal lblMessage;

		/// <summary>The Web Control pnlLoginError</summary>
		protected Panel pnlLoginError;

		/// <summary>The Web Control lblLoginError</summary>
		protected Label lblLoginError;

		/// <summary>The Web Control lblLogin</summary>
		protected Literal lblLogin;

		/// <summary>The Web Control tbLogin</summary>
		protected TextBox tbLogin;

		/// <summary>The Web Control lblPassword</summary>
		protected Literal lblPassword;

		/// <summary>The Web Control tbPassword</summary>
		protected TextBox tbPassword;

		/// <summary>The Web Control cbRememberMe</summary>
		protected CheckBox cbRememberMe;

		/// <summary>The Web Control btnLogin</summary>
		protected Button btnLogin;

		/// <summary>The Web Control rfvLogin</summary>
		protected RequiredFieldValidator rfvLogin;

		/// <summary>The Web Control rfvPassword</summary>
		protected RequiredFieldValidator rfvPassword;

		/// <summary>The Web Control rfvLoginCallout</summary>
		protected AjaxControlToolkit.ValidatorCalloutExtender rfvLoginCallout;

		/// <summary>The Web Control rfvPasswordCallout</summary>
		protected AjaxControlToolkit.ValidatorCalloutExtender rfvPasswordCallout;

		/// <summary>Page_Load event handler.</summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passed Event Arguments</param>
		protected void Page_Load(object sender, EventArgs e)
		{
			// Every load, including postbacks, checks the database first and sends the user to the
			// connection error page if it cannot be reached.
			log.Debug(">> Page_Load");

			try
			{
				log.Debug("Connecting to the data layer.");
				log.DebugFormat("CommandTimeout: {0}", CommandTimeout);
				IMFConnection dataConnection = new IMFConnection(ConnectionString, CommandTimeout);
				try
				{
					log.Debug("Testing connection.");
					dataConnection.TestConnection();
				}
				catch (GarbeLix.Data.DataException.ConnectionException ex)
				{
					log.Debug("Connection exception: ", ex);
					log.Debug("Redirecting to ~/error.aspx?m=connection");
					Response.Redirect("~/error.aspx?m=connection");
				}

				// The remember-me option is never shown on this page.
				cbRememberMe.Visible = false;

				if (!this.Page.IsPostBack)
				{
					tbLogin.Focus();
				}
			}
			finally
			{
				log.Debug("<< Page_Load");
			}
		}

		/// <summary>btnLogin_Click event handler.</summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passed Event Arguments</param>
		protected void btnLogin_Click(object sender, EventArgs e)
		{
			log.Debug(">> btnLogin_Click");

			try
			{
				// Stops here when the required-field validators for login or password failed.
				if (!this.Page.IsValid)
				{
					log.Debug("Invalid page input.");
					return;
				}

				log.Debug("Connecting to the data layer.");
				log.DebugFormat("CommandTimeout: {0}", CommandTimeout);
				IMFConnection dataConnection = new IMFConnection(ConnectionString, CommandTimeout);

				log.DebugFormat("Attempting to authenticate user. Login: {0}", tbLogin.Text.Trim());
				// The login is trimmed, but the password is passed exactly as typed. A null result
				// means the credentials were rejected.
				int? userId = dataConnection.AuthenticateUser(tbLogin.Text.Trim(), tbPassword.Text);

				cbRememberMe.Checked = false;

				if (userId != null)
				{
					if (cbRememberMe.Checked == false)
					{
						log.Debug("Login succeeded. RememberMe=false. Redirecting to default page.");
						// The authentication ticket name is the numeric user id, not the login
						// text.
						FormsAuthentication.RedirectFromLoginPage(userId.ToString(), cbRememberMe.Checked);
					}
					else
					{
						log.Debug("Login succeeded. RememberMe=true. Creating ticket manually.");


						string userName = userId.ToString();
						bool rememberMe = cbRememberMe.Checked;

						string authTicket;
						HttpCookie authCookie;
						DateTime exp = DateTime.Now;
						exp = exp.AddYears(30);
						// The ticket lifetime is given in minutes. Thirty years is about 15.8
						// million minutes, which fits in an int.
						authTicket = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(userName, rememberMe, (int)exp.Subtract(DateTime.Now).TotalMinutes));

						authCookie = new HttpCookie(FormsAuthentication.FormsCookieName, authTicket);
						// The cookie expiry matches the ticket lifetime, so the cookie survives
						// browser restarts.
						authCookie.Expires = DateTime.Now.AddYears(30);
						HttpContext.Current.Response.Cookies.Add(authCookie);

						// Set Session timeout if required
						if (Session != null)
						{
							// 525600 minutes is 365 days.
							Session.Timeout = 525600;
						}

						if (Request.QueryString["ReturnUrl"] != null)
						{
							log.DebugFormat("Redirecting to: {0}", Request.QueryString["ReturnUrl"]);
							Response.Redirect(Request.QueryString["ReturnUrl"]);
						}
						else
						{
							log.DebugFormat("Redirecting to ~/default.aspx");
							Response.Redirect("~/default.aspx");
						}
					}
				}
				else
				{
					// Shows the error panel and stays on the page for another attempt.
					this.pnlLoginError.Visible = true;
					log.Debug("Login failed.");
				}
			}
			finally
			{
				log.Debug("<< btnLogin_Click");
			}
		}
	}
}
