/*
 * Shows a detailed spam detection report for the signed-in user as eight grids in accordion panes.
 * Page_Load first checks for the DET_REPORT_ACC bit in the user's rights, and without it signs the
 * user out and redirects to the login page. It then fetches one DSD result through the data layer
 * and binds one of its tables to each grid on every request, postbacks included. Two RowDataBound
 * handlers rewrite a label in each data row: keyword rows show a friendly, HTML-encoded header
 * name, and last-email rows show a one-character SCL code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using log4net;

namespace GarbeLix.Moderator
{
	public class DetailedReportPage : SecurePage
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(DetailedReportPage));

		protected Panel pnlReport;
		protected AjaxControlToolkit.Accordion Accordion1;
		protected AjaxControlToolkit.AccordionPane AccordionPane1;
		protected Label KeywordReportTitle;
		protected GridView KeywordReport;
		protected AjaxControlToolkit.AccordionPane AccordionPane2;
		protected Label RecipientEmailsTitle;
		protected GridView RecipientEmails;
		protected AjaxControlToolkit.AccordionPane AccordionPane3;
		protected Label RecipientSpamTitle;
		protected GridView RecipientSpam;
		protected AjaxControlToolkit.AccordionPane AccordionPane4;
		protected Label EmailSourceIPTitle;
		protected GridView EmailSourceIP;
		protected AjaxControlToolkit.AccordionPane AccordionPane5;
		protected Label SpamSourceIPTitle;
		protected GridView SpamSourceIP;
		protected AjaxControlToolkit.AccordionPane AccordionPane6;
		protected Label TopSendersTitle;
		protected GridView TopSenders;
		protected AjaxControlToolkit.AccordionPane AccordionPane7;
		protected Label TopSpamSendersTitle;
		protected GridView TopSpamSenders;
		protected AjaxControlToolkit.AccordionPane AccordionPane8;
		protected Label LastEmailsTitle;
		protected GridView LastEmails;

		/// <summary>
		/// Holds the report for the current request only; each grid's data source is one of its
		/// tables.
		/// </summary>
		private Data.Report.DSD.DSD dsd;

		protected void Page_Load(object sender, EventArgs e)
		{
			log.Debug(">> Page_Load");
			try
			{
				// Rights is treated as a bit set; only this flag is tested, and other bits make no
				// difference here.
				if ((UserInfo.Rights & (int)Data.AccessRight.DET_REPORT_ACC) == 0)
				{
					log.Debug("Redirecting to ~/login.aspx");
					FormsAuthentication.SignOut();
					// Response.Redirect(string) ends the response, so the binding below does not
					// run for a user without the right.
					Response.Redirect("~/login.aspx");
				}
				log.Debug("Creating data layer connection.");
				Data.IMFConnection conn = new Data.IMFConnection(ConnectionString, CommandTimeout);
				log.Debug("Generating DSD report.");
				try
				{
					dsd = conn.DetailedSpamDetectionReport(UserID);
				}
				catch (Exception ex)
				{
					// A failure in the report call is handed to the page's ProcessException
					// instead of propagating out of Page_Load.
					ProcessException(ex);
				}
				log.Debug("Binding components.");
				KeywordReport.DataSource = dsd.KeywordPerformance;
				KeywordReport.DataBind();
				RecipientEmails.DataSource = dsd.RecipientEmails;
				RecipientEmails.DataBind();
				RecipientSpam.DataSource = dsd.RecipientSpam;
				RecipientSpam.DataBind();
				EmailSourceIP.DataSource = dsd.EmailSourceIP;
				EmailSourceIP.DataBind();
				SpamSourceIP.DataSource = dsd.SpamSourceIP;
				SpamSourceIP.DataBind();
				TopSenders.DataSource = dsd.TopSenders;
				TopSenders.DataBind();
				TopSpamSenders.DataSource = dsd.TopSpamSenders;
				TopSpamSenders.DataBind();
				LastEmails.DataSource = dsd.LastEmails;
				LastEmails.DataBind();
			}
			finally
			{
				log.Debug("<< Page_Load");
			}
		}

		protected void KeywordReport_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			GridViewRow row = e.Row;
			// Header, footer and pager rows carry no data item, so only data rows are touched.
			if (row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
			{
				Label lbl = row.FindControl("lblHeader") as Label;
				if (lbl != null)
				{
					// The raw header name is passed through HeaderToFriendlyName and then
					// HTML-encoded, so the label text cannot add markup to the page.
					lbl.Text = Server.HtmlEncode(
						HeaderToFriendlyName(DataBinder.Eval(row.DataItem, "HdrName").ToString()));
				}
			}
		}

		protected void LastEmails_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			GridViewRow row = e.Row;
			if (row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
			{
				Label lbl = row.FindControl("lblSCL") as Label;
				if (lbl != null)
				{
					// A DBNull SCLNew leaves scl null, and every comparison below with a null int?
					// is false, so such a row ends in the final "U".
					int? scl = null;
					if (!Convert.IsDBNull(DataBinder.Eval(row.DataItem, "SCLNew")))
					{
						scl = Convert.ToInt32(DataBinder.Eval(row.DataItem, "SCLNew"));
					}
					// The three named SCL values are tested before the numeric range, so a named
					// value wins even if it lies in 0 to 9.
					if (scl == (int)Data.SCL.WHITE)
					{
						lbl.Text = "W";
					}
					else if (scl == (int)Data.SCL.BLACK)
					{
						lbl.Text = "B";
					}
					else if (scl == (int)Data.SCL.UNPRC)
					{
						lbl.Text = "U";
					}
					else if (scl >= 0 && scl <= 9)
					{
						// Plain scores 0 to 9 show as their digit, e.g. 7 becomes "7"; anything
						// else, such as 12 or -5, shows "U".
						lbl.Text = scl.ToString();
					}
					else
					{
						lbl.Text = "U";
					}
				}
			}
		}
	}
}
