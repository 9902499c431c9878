using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using log4net;
using GarbeLix.Data;

namespace GarbeLix.Moderator
{
	///<summary>MyAccountPage</summary>
	public class MyAccountPage : SecurePage
	{
		/// <summary>An instance of <see href="http://logging.apache.org/log4net/release/sdk/log4net.ILog.html">log4net.ILog</see></summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(MyAccountPage));

		/// <summary>The Web Control lblUserName</summary>
		protected global::System.Web.UI.WebControls.Label lblUserName;

		/// <summary>The Web Control lblUserNameText</summary>
		protected global::System.Web.UI.WebControls.Label lblUserNameText;

		/// <summary>The Web Control lblRightsLabel</summary>
		protected global::System.Web.UI.WebControls.Label lblRightsLabel;

		/// <summary>The Web Control cbViewAll</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbViewAll;

		/// <summary>The Web Control cbViewUsr</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbViewUsr;

		/// <summary>The Web Control cbViewEmlProc</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbViewEmlProc;

		/// <summary>The Web Control cbReportGeneral</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbReportGeneral;

		/// <summary>The Web Control cbReportDetail</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbReportDetail;

		/// <summary>The Web Control cbDelAll</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbDelAll;

		/// <summary>The Web Control cbDelUsr</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbDelUsr;

		/// <summary>The Web Control cbDelUsrAll</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbDelUsrAll;

		/// <summary>The Web Control cbSendAll</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbSendAll;

		/// <summary>The Web Control cbSendUsr</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbSendUsr;

		/// <summary>The Web Control cbSendUsrAll</summary>
		protected global::System.Web.UI.WebControls.CheckBox cbSendUsrAll;

		/// <summary>The Web Control lblEmailsLabel</summary>
		protected global::System.Web.UI.WebControls.Label lblEmailsLabel;

		/// <summary>The Web Control lstEmails</summary>
		protected global::System.Web.UI.WebControls.ListBox lstEmails;

		/// <summary>The Web Control lblMyPassword</summary>
		protected global::System.Web.UI.WebControls.Label lblMyPassword;

		/// <summary>The Web Control lblMyPasswordText</summary>
		protected global::System.Web.UI.WebControls.Label lblMyPasswordText;

		/// <summary>The Web Control ChangePwdBtn</summary>
		protected global::System.Web.UI.WebControls.Button ChangePwdBtn;

		/// <summary>Page_Load event handler.</summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passed Event Arguments</param>
		protected void Page_Load(object sender, EventArgs e)
		{
			log.Debug(">> Page_Load");

			try
			{
				// The label's markup text is used as a format string with a {0} slot. The user
				// name is HTML-encoded before it is inserted.
				this.lblUserNameText.Text = String.Format(this.lblUserNameText.Text, Server.HtmlEncode(UserInfo.UserName));
				log.DebugFormat("Username: {0}", UserInfo.UserName);
				SetRightsDescription();
				GetEmailsList();
			}
			finally
			{
				log.Debug("<< Page_Load");
			}
		}


		/// <summary>Get user rights.</summary>
		private void SetRightsDescription()
		{
			log.Debug(">> SetRightsDescription");
			try
			{
				// Each checkbox shows one bit of the rights mask. For example, Rights = 6 (2 + 4)
				// checks only cbViewAll and cbViewUsr. Bits 1 and 8 to 64 have no checkbox here.
				if (UserInfo.Rights != null)
				{
					cbViewAll.Checked = (UserInfo.Rights & (int)Data.AccessRight.ERR_LIST_ACC) != 0;
					cbViewUsr.Checked = (UserInfo.Rights & (int)Data.AccessRight.QTN_LIST_ACC) != 0;
					cbDelAll.Checked = (UserInfo.Rights & 128) != 0;
					cbDelUsr.Checked = (UserInfo.Rights & 256) != 0;
					cbDelUsrAll.Checked = (UserInfo.Rights & 512) != 0;
					cbSendAll.Checked = (UserInfo.Rights & 1024) != 0;
					cbSendUsr.Checked = (UserInfo.Rights & 2048) != 0;
					cbSendUsrAll.Checked = (UserInfo.Rights & 4096) != 0;
					cbViewEmlProc.Checked = (UserInfo.Rights & (int)UserRights.MdrEmailIpUser) != 0;
					cbReportGeneral.Checked = (UserInfo.Rights & (int)Data.AccessRight.GEN_REPORT_ACC) != 0;
					cbReportDetail.Checked = (UserInfo.Rights & (int)Data.AccessRight.DET_REPORT_ACC) != 0;

					log.DebugFormat("cbViewAll.Checked: {0}", cbViewAll.Checked);
					log.DebugFormat("cbViewUsr.Checked: {0}", cbViewUsr.Checked);
					log.DebugFormat("cbDelAll.Checked: {0}", cbDelAll.Checked);
					log.DebugFormat("cbDelUsr.Checked: {0}", cbDelUsr.Checked);
					log.DebugFormat("cbDelUsrAll.Checked: {0}", cbDelUsrAll.Checked);
					log.DebugFormat("cbSendAll.Checked: {0}", cbSendAll.Checked);
					log.DebugFormat("cbSendUsr.Checked: {0}", cbSendUsr.Checked);
					log.DebugFormat("cbSendUsrAll.Checked: {0}", cbSendUsrAll.Checked);
					log.DebugFormat("cbViewEmlProc.Checked: {0}", cbViewEmlProc.Checked);
					log.DebugFormat("cbReportGeneral.Checked: {0}", cbReportGeneral.Checked);
					log.DebugFormat("cbReportDetail.Checked: {0}", cbReportDetail.Checked);
				}
				else
				{
					// With no rights value, every checkbox keeps its markup default.
					log.Error("UserRights field is empty.");
				}
			}
			finally
			{
				log.Debug("<< SetRightsDescription");
			}
		}

		/// <summary>Get the emails of the current user.</summary>
		private void GetEmailsList()
		{
			log.Debug(">> GetEmailsList");

			try
			{
				log.Debug("Connecting to data layer.");
				IMFConnection dataConnection = new IMFConnection(ConnectionString, CommandTimeout);

				// A null result leaves the list empty. Each address is used as both the item text
				// and its value.
				string[] userEmails = dataConnection.GetUserEmails(UserID);
				if (userEmails != null)
				{
					foreach (string email in userEmails)
					{
						lstEmails.Items.Add(new ListItem(email, email));
						log.DebugFormat("Email: {0}", email);
					}
				}
			}
			finally
			{
				log.Debug("<< GetEmailsList");
			}
		}

		/// <summary>ChangePwdBtn_Click event handler.</summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passed Event Arguments</param>

		protected void ChangePwdBtn_Click(object sender, System.EventArgs e)
		{
			 // Password changes are handled on a separate page.
			 Response.Redirect("~/changepwd.aspx");
		}
	}



}
