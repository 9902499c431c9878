/*
 * Hosts the email grid control. On each load it sends a user who lacks both the error-list and the
 * quarantine-list rights to the first page they may see: the general report, then the detailed
 * report, then the account page. The rights tests are the same ones the secure master page uses to
 * show its tabs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using log4net;

namespace GarbeLix.Moderator
{
	public class EmailsPage : SecurePage
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(EmailsPage));

		protected EmailGridControl emailgrid1;

		protected void Page_Load(object sender, EventArgs e)
		{
			log.Debug(">> Page_Load");
			try
			{
				log.Debug(UserInfo);
				bool EmailsTabVisible = ((UserInfo.Rights & (int)Data.AccessRight.ERR_LIST_ACC) != 0) || ((UserInfo.Rights & (int)Data.AccessRight.QTN_LIST_ACC) != 0);
				bool GeneralReportTabVisible = (UserInfo.Rights & (int)Data.AccessRight.GEN_REPORT_ACC) != 0;
				bool DetailedReportTabVisible = (UserInfo.Rights & (int)Data.AccessRight.DET_REPORT_ACC) != 0;
				log.DebugFormat("EmailsTabVisible: {0}", EmailsTabVisible);
				log.DebugFormat("GeneralReportTabVisible: {0}", GeneralReportTabVisible);
				log.DebugFormat("DetailedReportTabVisible: {0}", DetailedReportTabVisible);
				// A user with either list right stays here; the nesting fixes the fallback order
				// for the others.
				if (!EmailsTabVisible)
				{
					if (!GeneralReportTabVisible)
					{
						if (!DetailedReportTabVisible)
						{
							log.Debug("Redirecting to ~/myaccount.aspx");
							Response.Redirect("~/myaccount.aspx");
						}
						else
						{
							log.Debug("Redirecting to ~/detailedreport.aspx");
							Response.Redirect("~/detailedreport.aspx");
						}
					}
					else
					{
						log.Debug("Redirecting to ~/generalreport.aspx");
						Response.Redirect("~/generalreport.aspx");
					}
				}
			}
			finally
			{
				log.Debug("<< Page_Load");
			}
		}
	}
}
