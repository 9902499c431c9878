/*
 * Shows one e-mail in tabs and lets a moderator move to the previous or next e-mail, delete it or
 * resubmit it. Page_Load runs the base load first, then shows the keywords and processing tabs
 * only to users with the MdrEmailIpUser right. Page_PreRender runs after the base pre-render and
 * the click handlers, enables each button from the loaded EmailInfo, and picks enabled or disabled
 * button images. Delete and resubmit call the data layer and go back on success. On failure they
 * pass the exception to ProcessException, which turns known server messages into localized errors.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GarbeLix.Data;
using GarbeLix.Data.Email;
using GarbeLix.Moderator.Controls;
using log4net;
using wdbnet20;

namespace GarbeLix.Moderator {
	public class EmailDetailsPage : EmailDetailsBasePage {
		private static readonly ILog log = LogManager.GetLogger(typeof(EmailDetailsPage));

		protected System.Web.UI.UpdateProgress UpdateProgress1;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected UserMessageControl UserMessage;
		protected MELSALIAImageButton BackBtn;
		protected MELSALIAImageButton PreviousBtn;
		protected MELSALIAImageButton NextBtn;
		protected MELSALIAImageButton DeleteBtn;
		protected MELSALIAImageButton ResubmitBtn;
		protected AjaxControlToolkit.TabContainer TabContainer1;
		protected AjaxControlToolkit.TabPanel TabPanel1;
		protected EmailSummaryControl emailsummary1;
		protected AjaxControlToolkit.TabPanel TabPanel2;
		protected EmailHeadersControl emailheaders1;
		protected AjaxControlToolkit.TabPanel TabPanel3;
		protected EmailSmtpControl emailsmtp1;
		protected AjaxControlToolkit.TabPanel KeywordsReportTab;
		protected EmailKeywordsControl emailkeywords1;
		protected AjaxControlToolkit.TabPanel GarbeLixProcessingTab;
		protected EmailGarbeLixControl emailgarbelix1;

		protected override void Page_Load(object sender, System.EventArgs e) {
			log.Debug(">> Page_Load");
			try {
				// Call the base method:
				log.Debug("Calling base method.");
				base.Page_Load(sender, e);

				// A bitwise test: the tab shows whenever the MdrEmailIpUser bit is set in Rights,
				// whatever other bits are also set.
				KeywordsReportTab.Visible = ((base.UserInfo.Rights & (int)UserRights.MdrEmailIpUser) != 0);
				// Both tabs follow one rule, so the processing tab copies the keywords tab's
				// result.
				GarbeLixProcessingTab.Visible = KeywordsReportTab.Visible;
				log.DebugFormat("KeywordsReportTab.Visible: {0}", KeywordsReportTab.Visible);
				log.DebugFormat("GarbeLixProcessingTab.Visible: {0}", GarbeLixProcessingTab.Visible);
			} finally {
				log.Debug("<< Page_Load");
			}
		}
		protected override void Page_PreRender(object sender, System.EventArgs e) {
			log.Debug(">> Page_PreRender");
			try {
				// Call the base method:
				log.Debug("Calling base method.");
				// The base pre-render runs first because every check below reads EmailInfo.
				base.Page_PreRender (sender, e);

				// A null EmailInfo is taken to mean the e-mail was deleted, so all four action
				// buttons are disabled and the user sees an error.
				if (base.EmailInfo != null) {
					PreviousBtn.Enabled = !String.IsNullOrEmpty(base.EmailInfo.PreviousEmailID);
					NextBtn.Enabled = !String.IsNullOrEmpty(base.EmailInfo.NextEmailID);
					DeleteBtn.Enabled = base.EmailInfo.CanDelete;
					ResubmitBtn.Enabled = base.EmailInfo.CanResubmit;

					log.DebugFormat("PreviousBtn.Enabled: {0}", PreviousBtn.Enabled);
					log.DebugFormat("NextBtn.Enabled: {0}", NextBtn.Enabled);
					log.DebugFormat("DeleteBtn.Enabled: {0}", DeleteBtn.Enabled);
					log.DebugFormat("ResubmitBtn.Enabled: {0}", ResubmitBtn.Enabled);

					// For any action other than these three, the resubmit click first runs the
					// browser-side confirmResubmitWarning, and a false return cancels the
					// postback.
					if ((base.EmailInfo.EMLAction != WDBOpTypes.WDB_OP_OTF) &&
						(base.EmailInfo.EMLAction != WDBOpTypes.WDB_OP_RETR) &&
						(base.EmailInfo.EMLAction != WDBOpTypes.WDB_OP_OTF_PEND)) {
						ResubmitBtn.OnClientClick = "return confirmResubmitWarning()";
					}
				}
				else {
					this.PreviousBtn.Enabled = false;
					this.NextBtn.Enabled = false;
					this.DeleteBtn.Enabled = false;
					this.ResubmitBtn.Enabled = false;

					this.UserMessage.SetError(base.GetLocalStringResource("msg.emaildeleted"));
				}

				// This runs after the enable flags are final, so each image key matches the
				// button's state; for example, a disabled NextBtn gets "NextBtn.Disabled".
				SetImageButtonLanguage(BackBtn, "BackBtn");
				SetImageButtonLanguage(PreviousBtn, PreviousBtn.Enabled ? "PreviousBtn" : "PreviousBtn.Disabled");
				SetImageButtonLanguage(NextBtn, NextBtn.Enabled ? "NextBtn" : "NextBtn.Disabled");
				SetImageButtonLanguage(DeleteBtn, DeleteBtn.Enabled ? "DeleteBtn" : "DeleteBtn.Disabled");
				SetImageButtonLanguage(ResubmitBtn, ResubmitBtn.Enabled ? "ResubmitBtn" : "ResubmitBtn.Disabled");
			} finally {
				log.Debug("<< Page_PreRender");
			}
		}

		protected void BackBtn_Click(object sender, System.EventArgs e) {
			GoBack();
		}

		protected void PreviousBtn_Click(object sender, System.EventArgs e) {
			log.DebugFormat("Previous button clicked. CurrentEmailID: {0}", this.EmailID);

			// The ID from the loaded EmailInfo wins. If EmailInfo or its PreviousEmailID is null,
			// the page's own PreviousEmailID is used, but only when a current EmailID exists;
			// otherwise EmailID stays unchanged.
			if (this.EmailInfo != null && this.EmailInfo.PreviousEmailID != null) {
				this.EmailID = this.EmailInfo.PreviousEmailID;
			}
			else if (this.EmailID != null) {
				this.EmailID = this.PreviousEmailID;
			}

			log.DebugFormat("Previous button clicked. NewEmailID: {0}", this.EmailID);
		}

		protected void NextBtn_Click(object sender, System.EventArgs e) {
			log.DebugFormat("Next button clicked. CurrentEmailID: {0}", this.EmailID);

			// This mirrors the previous handler, except the fallback to the page's NextEmailID
			// needs only that value to be non-null.
			if (this.EmailInfo != null && this.EmailInfo.NextEmailID != null) {
				this.EmailID = this.EmailInfo.NextEmailID;
			}
			else if (this.NextEmailID != null) {
				this.EmailID = this.NextEmailID;
			}

			log.DebugFormat("Next button clicked. NewEmailID: {0}", this.EmailID);
		}

		protected void DeleteBtn_Click(object sender, System.EventArgs e) {
			log.Debug(">> DeleteBtn_Click");
			try {
				if (this.EmailInfo != null) {
					// CanDelete is checked again on the server. When it is false, nothing is
					// called and the page simply renders again.
					if (this.EmailInfo.CanDelete) {
						// Connect to the data layer:
						log.Debug("Connecting to data layer.");
						// Each click opens its own connection with the page's connection string
						// and command timeout.
						IMFConnection conn = new IMFConnection(this.ConnectionString, this.CommandTimeout);

						// Call the DeleteEmail method of the data layer:
						try {
							log.DebugFormat("Calling DeleteEmail({0},{1})", this.UserID, this.EmailID);
							conn.DeleteEmail(this.UserID, this.EmailID);
							log.DebugFormat("Successful.");
						}
						catch (Exception ex) {
							log.Debug("Exception raised: ", ex);
							ProcessException(ex);
							// The return skips GoBack, so the user stays on this page and sees the
							// message that ProcessException set.
							return;
						}

						// Go back to Email Moderate page:
						GoBack();
					}
					else {
						log.Debug("EmailInfo.CanDelete is false.");
					}
				}
			} finally {
				log.Debug("<< DeleteBtn_Click");
			}
		}

		protected void ResubmitBtn_Click(object sender, System.EventArgs e) {
			log.Debug(">> ResubmitBtn_Click");
			try {
				if (this.EmailInfo != null) {
					// When CanResubmit is false, the data layer is not called and the page stays
					// as it is.
					if (this.EmailInfo.CanResubmit) {
						// Connect to the data layer:
						log.Debug("Connecting to data layer.");
						IMFConnection conn = new IMFConnection(this.ConnectionString, this.CommandTimeout);

						// Call the ResubmitEmail method of the data layer:
						try {
							log.DebugFormat("Calling ResubmitEmail({0},{1})", this.UserID, this.EmailID);
							conn.ResubmitEmail(this.UserID, this.EmailID);
							log.DebugFormat("Successful.");
						}
						catch (Exception ex) {
							log.Debug("Exception raised: ", ex);
							ProcessException(ex);
							// Returning here keeps the user on the page with the error shown,
							// instead of going back after a failed resubmit.
							return;
						}

						// Go back to Email Moderate page:
						GoBack();
					}
					else {
						log.Debug("EmailInfo.CanResubmit is false.");
					}
				}
			} finally {
				log.Debug("<< ResubmitBtn_Click");
			}
		}

		// Template method overrides:
		protected override void ProcessException(Exception e) {
			log.Debug(">> ProcessException");
			log.Debug("Exception: ", e);
			// Each check is a case-insensitive substring search of the exception message, tried in
			// order, so the first matching text picks the localized error. Messages that match
			// none of them go to the base handler.
			try {
				// Check custom messages:
				if (e.Message.IndexOf("E-mail has already been moderated.", StringComparison.OrdinalIgnoreCase) >= 0) {
					this.UserMessage.SetError(base.GetLocalStringResource("msg.AlreadyModerated").ToString());
					log.DebugFormat("User message: {0}", this.UserMessage.Text);
				}
				else if (e.Message.IndexOf("The current logged on user has no delete permission on this e-mail.", StringComparison.OrdinalIgnoreCase) >= 0) {
					this.UserMessage.SetError(base.GetLocalStringResource("msg.NoDeletePermission").ToString());
					log.DebugFormat("User message: {0}", this.UserMessage.Text);
				}
				else if (e.Message.IndexOf("The current logged on user has no re-submit permission on this e-mail.", StringComparison.OrdinalIgnoreCase) >= 0) {
					this.UserMessage.SetError(base.GetLocalStringResource("msg.NoResubmitPermission").ToString());
					log.DebugFormat("User message: {0}", this.UserMessage.Text);
				}
				else {
					// Call the base method:
					log.Debug("Calling base method.");
					base.ProcessException(e);
				}
			} finally {
				log.Debug("<< ProcessException");
			}
		}
	}
}
