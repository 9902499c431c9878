/*
 * Fills the Keywords tab of an email's details view from EmailInfo.KReport during PreRender, after
 * sending users without the MdrEmailIpUser right back to the summary page. Header fields are
 * copied only when present. Binding KReport.KRules raises the item handler once per rule. That
 * handler binds the rule's KMatch list to a nested GridView and writes a localized text for the
 * rule's SCL change. The grid-row handler maps each match's Header value to a friendly name.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using GarbeLix.Data.Email;
using log4net;
using wdbnet20;

namespace GarbeLix.Moderator
{
    /// <summary>
    /// The Email Keywords control.
    /// </summary>
    public partial class EmailKeywordsControl : EmailDetailsBaseControl
    {
        /// <summary>
        /// The class-level log.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof (EmailKeywordsControl));

        /// <summary>
        /// Event handler for the PreRender event for the Page.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">Arguments for the event.</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            log.Debug(">> Page_PreRender");

            try
            {
                // Rights is a bit set, and a zero result means the MdrEmailIpUser bit is clear;
                // the check comes before the EmailInfo null test, so a user without the right is
                // redirected even when no email is loaded.
                if ((UserInfo.Rights & (int) UserRights.MdrEmailIpUser) == 0)
                {
                    // The currently logged-on user does not have permission to see the Keywords tab.
                    // Redirect them back to the Summary tab, the first tab of the details page.
                    string url = "~/emaildetails.aspx?id=" + Server.UrlEncode(EmailID);
                    log.DebugFormat("Redirecting to {0}", url);
                    // Response.Redirect with one argument ends the response by throwing
                    // ThreadAbortException, so the rest of the method is skipped while the finally
                    // block still logs.
                    Response.Redirect(url);
                }

                if (EmailInfo == null)
                    return;

                // Each field is set only when non-null, otherwise the markup value stays; JobTime
                // is shown in server local time as short date, a space, then short time.
                if (EmailInfo.KReport.JobTime != null)
                    tbDateTime.Text = EmailInfo.KReport.JobTime.Value.ToLocalTime().ToShortDateString() + " "
                                      + EmailInfo.KReport.JobTime.Value.ToLocalTime().ToShortTimeString();

                if (EmailInfo.KReport.FromHdr != null)
                    tbFromHdr.Text = EmailInfo.KReport.FromHdr;

                if (EmailInfo.KReport.ToHdr != null)
                    tbToHdr.Text = EmailInfo.KReport.ToHdr;

                if (EmailInfo.KReport.Subject != null)
                    tbSubject.Text = EmailInfo.KReport.Subject;

                if (EmailInfo.KReport.Matches != null)
                    tbMatches.Text = EmailInfo.KReport.Matches.ToString();

                if (EmailInfo.KReport.SCL != null)
                    tbInitialSCL.Text = Server.HtmlEncode(SCLToText(EmailInfo.KReport.SCL.Value));

                if (EmailInfo.KReport.SCLNew != null)
                    tbFinalSCL.Text = Server.HtmlEncode(SCLToText(EmailInfo.KReport.SCLNew.Value));

                RuleRepeater.DataSource = EmailInfo.KReport.KRules;
                RuleRepeater.DataBind();
            }
            finally
            {
                log.Debug("<< Page_PreRender");
            }
        }

        protected void RuleRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem item = e.Item;

            // Header, footer and separator items carry no data item, so only data items are
            // filled.
            if ((item.ItemType == ListItemType.Item) ||
                (item.ItemType == ListItemType.AlternatingItem))
            {
                KRule rule = item.DataItem as KRule;
                if (rule != null)
                {
                    // The nested control with ID MatchRepeater is taken as a GridView; if it is
                    // missing or of another type the cast yields null and the matches are not
                    // bound.
                    GridView gvMatch = item.FindControl("MatchRepeater") as GridView;
                    if (gvMatch != null)
                    {
                        gvMatch.DataSource = rule.KMatch;
                        gvMatch.DataBind();
                    }

                    Label lblOperation = item.FindControl("lblOperation") as Label;
                    if (lblOperation != null)
                    {
                        string format;
                        // Each resource string is a format with one slot for the SCL text; an
                        // unknown operation falls back to a fixed pattern, whose angle brackets
                        // are escaped by the HtmlEncode below.
                        switch (rule.SCLOpr)
                        {
                            case (WDBOperationType.WDBO_SET):
                                format = Resources.Resource.WDBVAL_OPER_SET;
                                break;
                            case (WDBOperationType.WDBO_ADD):
                                format = Resources.Resource.WDBVAL_OPER_ADD;
                                break;
                            case (WDBOperationType.WDBO_SUB):
                                format = Resources.Resource.WDBVAL_OPER_SUB;
                                break;
                            default:
                                format = "<Error> Change To: {0}";
                                break;
                        }
                        // Label renders its Text without encoding, so the formatted text is
                        // HTML-encoded first.
                        lblOperation.Text =
                            Server.HtmlEncode(string.Format(format, SCLToText(rule.SCLChg.Value)));
                    }
                }
            }
        }

        protected void MatchRepeater_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
                Label lblHeader = row.FindControl("lblHeader") as Label;
                if (lblHeader != null)
                {
                    // Header is read through DataBinder.Eval, mapped to a friendly name and
                    // encoded, since a Label renders its Text raw.
                    lblHeader.Text = Server.HtmlEncode(HeaderToFriendlyName(DataBinder.Eval(row.DataItem, "Header").ToString()));
                }
            }
        }
    }
}
