/*
 * Master page for the signed-in pages. It shows each navigation tab only when the user's rights
 * bits allow it, and it marks the tab for the current page as selected. User data comes from the
 * content page, which must derive from SecurePage. Logout ends the session and the forms ticket,
 * then returns to the login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using log4net;

namespace GarbeLix.Moderator
{
	public class SecureMasterPage : System.Web.UI.MasterPage
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(SecureMasterPage));

		protected ContentPlaceHolder head;
		protected HtmlForm form1;
		protected Panel EmailsTab;
		protected HyperLink EmailsLink;
		protected Panel GeneralReportTab;
		protected HyperLink GeneralReportLink;
		protected Panel DetailedReportTab;
		protected HyperLink DetailedReportLink;
		protected Panel MyAccountTab;
		protected HyperLink MyAccountLink;
		protected Panel LogoutTab;
		protected LinkButton LogoutBtn;
		protected ContentPlaceHolder ContentPlaceHolder1;

		private int UserID
		{
			get
			{
				// The "as" cast yields null on a page that is not a SecurePage, so reading this
				// property there throws.
				return (this.Page as SecurePage).UserID;
			}
		}

		private Data.UserRecord UserInfo
		{
			get
			{
				return (this.Page as SecurePage).UserInfo;
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			log.Debug(">> Page_Load");
			try
			{
				log.Debug(UserInfo);
				// The emails tab needs either list right, the same rule the emails page uses when
				// it decides whether to redirect.
				EmailsTab.Visible = ((UserInfo.Rights & (int)Data.AccessRight.ERR_LIST_ACC) != 0) || ((UserInfo.Rights & (int)Data.AccessRight.QTN_LIST_ACC) != 0);
				GeneralReportTab.Visible = (UserInfo.Rights & (int)Data.AccessRight.GEN_REPORT_ACC) != 0;
				DetailedReportTab.Visible = (UserInfo.Rights & (int)Data.AccessRight.DET_REPORT_ACC) != 0;
				log.DebugFormat("EmailsTab.Visible: {0}", EmailsTab.Visible);
				log.DebugFormat("GeneralReportTab.Visible: {0}", GeneralReportTab.Visible);
				log.DebugFormat("DetailedReportTab.Visible: {0}", DetailedReportTab.Visible);
				// Paths are compared after MapPath, ignoring case, so /Default.aspx and
				// /default.aspx both select the emails tab; a page that matches no branch leaves
				// every tab unselected.
				if (String.Compare(MapPath(Request.Path), MapPath("~/default.aspx"), true) == 0 ||
					String.Compare(MapPath(Request.Path), MapPath("~/emaildetails.aspx"), true) == 0)
				{
					EmailsTab.CssClass = "selectedtab";
				}
				else if (String.Compare(MapPath(Request.Path), MapPath("~/generalreport.aspx"), true) == 0)
				{
					GeneralReportTab.CssClass = "selectedtab";
				}
				else if (String.Compare(MapPath(Request.Path), MapPath("~/detailedreport.aspx"), true) == 0)
				{
					DetailedReportTab.CssClass = "selectedtab";
				}
				else if (String.Compare(MapPath(Request.Path), MapPath("~/myaccount.aspx"), true) == 0 ||
					String.Compare(MapPath(Request.Path), MapPath("~/changepwd.aspx"), true) == 0)
				{
					MyAccountTab.CssClass = "selectedtab";
				}
			}
			finally
			{
				log.Debug("<< Page_Load");
			}
		}

		protected void LogoutBtn_Click(object sender, EventArgs e)
		{
			log.Debug("Redirecting to ~/login.aspx");
			// The session is abandoned before the forms ticket is cleared, so both the server-side
			// state and the login cookie are gone before the redirect.
			if (Session != null) Session.Abandon();
			System.Web.Security.FormsAuthentication.SignOut();
			Response.Redirect("~/login.aspx");
		}
	}
}
