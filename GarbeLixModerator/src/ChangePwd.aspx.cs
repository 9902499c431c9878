/*
 * Lets a signed-in user change their password. The three text boxes must first pass their
 * validators, and then the click handler sends the user ID and the old and new passwords to the
 * data layer. Success sets PasswordChangedBox. An exception whose message contains the
 * wrong-password text becomes IncorrectPasswordBox through the overridden ProcessException, and
 * any other exception goes to the base page's handling. Cancel and the confirmation OK button both
 * redirect to the account page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using log4net;

namespace GarbeLix.Moderator
{
	public class ChangePwdPage : SecurePage
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ChangePwdPage));

		protected Label lblOldPwd;
		protected TextBox tbOldPwd;
		protected Label lblNewPwd;
		protected TextBox tbNewPwd;
		protected Label lblConfirmPwd;
		protected TextBox tbConfirmPwd;
		protected Button OKBtn;
		protected Button CancelBtn;
		protected Label lblIncorrectPasswordTitle;
		protected Label lblIncorrectPassword;
		protected Button OKBtn1;
		protected Label lblPasswordChangedTitle;
		protected Label lblPasswordChanged;
		protected Button OKBtn2;
		protected RequiredFieldValidator rfvOldPwd;
		protected RequiredFieldValidator rfvNewPwd;
		protected RequiredFieldValidator rfvConfirmPwd;
		protected CompareValidator cfvConfirmPwd;
		protected AjaxControlToolkit.ValidatorCalloutExtender rfvOldPwdCallout;
		protected AjaxControlToolkit.ValidatorCalloutExtender rfvNewPwdCallout;
		protected AjaxControlToolkit.ValidatorCalloutExtender rfvConfirmPwdCallout;
		protected AjaxControlToolkit.ValidatorCalloutExtender cfvConfirmPwdCallout;

		/// <summary>
		/// Both flags start false on each request, because ASP.NET builds a new page instance per
		/// request; only the handlers below set them true.
		/// </summary>
		protected bool IncorrectPasswordBox;
		protected bool PasswordChangedBox;

		protected void Page_Load(object sender, EventArgs e)
		{
			log.Debug(">> Page_Load");
			try
			{
				// Focus is set only on the first GET, so a postback does not move the cursor back
				// to the old-password box.
				if (!Page.IsPostBack) tbOldPwd.Focus();
			}
			finally
			{
				log.Debug("<< Page_Load");
			}
		}

		protected void UpdatePwdBtn_Click(object sender, EventArgs e)
		{
			log.Debug(">> UpdatePwdBtn_Click");
			try
			{
				// Page.IsValid reflects the required-field and compare validators; if any of them
				// failed, nothing is sent to the data layer.
				if (!Page.IsValid) return;
				Data.IMFConnection conn = new Data.IMFConnection(ConnectionString, CommandTimeout);
				// Runs only after the validators pass; a wrong current password
				// surfaces as an exception, not a return value.
				conn.UpdatePassword(UserID, tbOldPwd.Text, tbNewPwd.Text);
				PasswordChangedBox = true;
			}
			catch (Exception ex)
			{
				ProcessException(ex);
			}
			finally
			{
				log.Debug("<< UpdatePwdBtn_Click");
			}
		}

		protected void CancelBtn_Click(object sender, EventArgs e)
		{
			Response.Redirect("~/myaccount.aspx");
		}

		protected override void ProcessException(Exception ex)
		{
			log.Debug(">> ProcessException: ", ex);
			try
			{
				// The text is matched as a case-insensitive substring of the message, so extra
				// wording around it still counts; any other message falls through to the base
				// handler.
				if (ex.Message.IndexOf("Current password is not correct.", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					IncorrectPasswordBox = true;
					return;
				}
				base.ProcessException(ex);
			}
			finally
			{
				log.Debug("<< ProcessException");
			}
		}

		protected void OKBtn2_Click(object sender, EventArgs e)
		{
			log.Debug("Redirecting to ~/myaccount.aspx");
			Response.Redirect("~/myaccount.aspx");
		}
	}
}
