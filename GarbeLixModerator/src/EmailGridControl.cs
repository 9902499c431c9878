/*
 * Lists the current user's emails in a paged, sortable grid and lets the user open, delete or
 * resubmit them one at a time or in batches. The overrides GetWhereClause, GetOrderText,
 * RecordReader and GridViewRowDataBound give the inherited grid its query and style each row from
 * the record's permissions, action and SCL. A filter control and a quarantine/accepted drop-down
 * both shape the where clause. GetFilter echoes them into outgoing links so the view survives
 * navigation. A timer compares the newest matching record with one cached in session by
 * CacheLastEmail and offers a refresh link when a newer one appears; the filter and list-changing
 * handlers recache before they rebind.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using log4net;

using GarbeLix.Data;
using GarbeLix.Data.Email;
using Navigator = GarbeLix.Moderator.Navigator;
using GarbeLix.Moderator.Controls;

namespace GarbeLix.Moderator
{
    public partial class EmailGridControl : GridControl<EmailRecord>
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EmailGridControl));
        protected Timer NewDataTimer;
        protected UpdatePanel MessageBoxUpdatePanel;
        protected UserMessageControl UserMessage;
        protected UpdatePanel UpdatePanel1;
        protected EmailFilterControl EmailFilter;
        protected UpdatePanel UpdatePanel2;
        protected MELSALIAImageButton DeleteBtn;
        protected MELSALIAImageButton ResubmitBtn;
        protected DropDownList FilterDropDown;
        protected Navigator NavigatorControl;
        protected UpdateProgress UpdateProgress2;
        protected GridView dg;

        /// <summary>
        /// Holds the newest record matching the current where clause in session, so the timer's
        /// comparison survives postbacks. A read returns null when there is no session or nothing
        /// has been cached yet. Without session state a write is dropped.
        /// </summary>
        private EmailRecord LastEmailRecord
        {
            get
            {
                if (Session != null && Session["LastEmailRecord"] != null)
                    return (EmailRecord)Session["LastEmailRecord"];
                return null;
            }

            set
            {
                if (Session != null)
                    Session["LastEmailRecord"] = value;
            }
        }

        /// <summary>
        /// Maximum number of characters shown for the From and To headers; null means no
        /// truncation. Page_Load sets it on each request from the TruncateColumns setting.
        /// </summary>
        private int? TruncateColumn = null;

        public EmailGridControl()
            : base("JobTime", true)
        {
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            // Clicks on the filter control's filter and close buttons and on the message box
            // button become asynchronous triggers of UpdatePanel2, so they refresh that panel
            // through partial postbacks. The triggers use each button's UniqueID.
            foreach (string uniqueID in new string[] { EmailFilter.GetFilterBtn().UniqueID, EmailFilter.GetCloseBtn().UniqueID, UserMessage.GetButton().UniqueID})
            {
                AsyncPostBackTrigger trigger = new AsyncPostBackTrigger();
                trigger.ControlID = uniqueID;
                trigger.EventName = "Click";
                UpdatePanel2.Triggers.Add(trigger);
            }

            // RefreshTimer is given in seconds, so a value of 30 gives an interval of 30000 ms.
            NewDataTimer.Interval = int.Parse(System.Web.Configuration.WebConfigurationManager.AppSettings["RefreshTimer"]) * 1000;
        }

        /// <summary>
        /// Message for the user when an action fails in a way that ProcessException does not
        /// redirect for. It starts empty on each request.
        /// </summary>
        private string _AlertMessage = string.Empty;

		protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);

            //Check for AppSettings and update page size
            if (System.Web.Configuration.WebConfigurationManager.AppSettings["EmailPageSize"] != null)
            {
                // A value outside 10 to 500, or one that does not parse, is ignored and the grid
                // keeps its existing page size; for example 1000 is dropped and 50 is used.
                try
                {
                    int emailPageSize = int.Parse(System.Web.Configuration.WebConfigurationManager.AppSettings["EmailPageSize"]);

                    if (emailPageSize >= 10 && emailPageSize <= 500)
                    {
                        this.datagrid.PageSize = emailPageSize;
                    }
                }
// ReSharper disable EmptyGeneralCatchClause
                catch
                {
                }
// ReSharper restore EmptyGeneralCatchClause
            }

            //Check for AppSettings TruncateColumns
            if (System.Web.Configuration.WebConfigurationManager.AppSettings["TruncateColumns"] != null)
            {
                // A value that does not parse leaves TruncateColumn null, so headers are shown in
                // full. A negative value is clamped to 0, which shows empty From and To text.
                try
                {
                    TruncateColumn = int.Parse(System.Web.Configuration.WebConfigurationManager.AppSettings["TruncateColumns"]);

                    if (TruncateColumn < 0)
                    {
                        TruncateColumn = 0;
                    }
                }
                // ReSharper disable EmptyGeneralCatchClause
                catch
                {
                }
                // ReSharper restore EmptyGeneralCatchClause
            }

            //On first page load, read page settings from the Querystring
            if (!this.IsPostBack)
            {
                // Only "q" and "a" are taken from f1; any other value leaves the drop-down's
                // default selection. The drop-down must be set before CacheLastEmail runs, because
                // the cached record is chosen with the where clause built from it.
                if (Request.QueryString["f1"] == "q")
                {
                    FilterDropDown.SelectedValue = "q";
                }
                else if (Request.QueryString["f1"] == "a")
                {
                    FilterDropDown.SelectedValue = "a";
                }

                CacheLastEmail();
            }

            SetImageButtonLanguage(DeleteBtn, "DeleteBtn");
            SetImageButtonLanguage(ResubmitBtn, "ResubmitBtn");

        }

		protected override void Page_PreRender(object sender, EventArgs e)
        {
            base.Page_PreRender(sender, e);

            // While the filter control holds non-empty filter text, GetWhereClause ignores the
            // drop-down, so the drop-down is disabled for as long as it would have no effect.
            if (EmailFilter.FilterActive && !String.IsNullOrEmpty(EmailFilter.GetFilter()))
            {
                FilterDropDown.Enabled = false;
            }
            else
            {
                FilterDropDown.Enabled = true;
            }
        }

        protected void EmailFilter_UpdateFilter(object sender, EventArgs e)
        {
            log.Debug("Invoked: EmailFilter_UpdateFilter");

            // The baseline is recached under the new filter before binding. Otherwise the next
            // timer tick would compare against the newest record of the old filter and could
            // report new emails that are really just a filter change.
            CacheLastEmail();

            BindData();
        }


        protected void FilterDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            log.Debug("Invoked: FilterDropDown_SelectedIndexChanged");

            // Uses the same recache-then-bind order as EmailFilter_UpdateFilter, for the same
            // reason.
            CacheLastEmail();

            BindData();
        }

        /// <summary>
        /// Builds the query-string fragment that keeps the current view when the user leaves the
        /// grid: the base's filter, then the filter control's query part, then f1 for the
        /// drop-down. For example, with predefined part P and "q" selected the result is base +
        /// "&amp;" + P + "&amp;f1=q"; with "a" selected it ends in "&amp;f1=a" instead.
        /// </summary>
        protected override string GetFilter()
        {
            string filter = base.GetFilter();

            string predefinedFilter = EmailFilter.GetFilterForQuery();

            if (!string.IsNullOrEmpty(predefinedFilter))
            {
                filter = filter + "&" + predefinedFilter;
            }


            if (FilterDropDown.SelectedValue == "q")
            {
                filter += "&f1=q";
            }
            else if (FilterDropDown.SelectedValue == "a")
            {
                filter += "&f1=a";
            }

            return filter;
        }

        protected override INavigator navigator
        {
            get { return NavigatorControl; }
        }

		protected override GridView datagrid
		{
			get { return dg; }
		}

		/// <summary>
		/// Styles each data row from its EmailRecord. Header rows, footer rows and rows without an
		/// EmailRecord get only the base handling, which runs first.
		/// </summary>
		protected override void GridViewRowDataBound(object sender, GridViewRowEventArgs e)
		{
			base.GridViewRowDataBound(sender, e);

			GridViewRow row = e.Row;

            EmailRecord ER = row.DataItem as EmailRecord;
            if (ER != null && row.RowType == DataControlRowType.DataRow)
            {
				CheckBox chkSelect = row.FindControl("chkSelect") as CheckBox;

				Panel pnlEMLAction = row.FindControl("pnlEMLAction") as Panel;
				Label lblSCL = row.FindControl("lblSCL") as Label;
				Label lblJobTime = row.FindControl("lblJobTime") as Label;
				Label lblFromHdr = row.FindControl("lblFromHdr") as Label;
				Label lblToHdr = row.FindControl("lblToHdr") as Label;
				HyperLink lnkSubjectHdr = row.FindControl("lnkSubjectHdr") as HyperLink;
				LinkButton lnkZoom = row.FindControl("lnkZoom") as LinkButton;
				LinkButton lnkResubmit = row.FindControl("lnkResubmit") as LinkButton;
				LinkButton lnkDelete = row.FindControl("lnkDelete") as LinkButton;
				Panel pnlResubmitGhost = row.FindControl("pnlResubmitGhost") as Panel;
				Panel pnlDeleteGhost = row.FindControl("pnlDeleteGhost") as Panel;
				Panel pnlCheckbox = row.FindControl("pnlCheckbox") as Panel;  //Checkbox's parent panel

				// The checkbox panel's class shows which actions are allowed, and the checkbox
				// itself is disabled only when neither delete nor resubmit is allowed. For
				// accepted emails these classes are replaced further down.
				if (!ER.CanDelete && !ER.CanResubmit)
				{
					pnlCheckbox.CssClass = "nodelete_noresubmit";
					chkSelect.Enabled = false;
				}
                else if (!ER.CanDelete)
                {
                    pnlCheckbox.CssClass = "nodelete";
                }
                else if (!ER.CanResubmit)
                {
                    pnlCheckbox.CssClass = "noresubmit";
                }

                if (lnkZoom != null)
                {
                    lnkZoom.CommandName = "zoom";
                    lnkZoom.CommandArgument = ER.EmailID;
                }

                // An allowed action gets its command name and the email id as its argument, which
                // lnkDelete_Command and lnkResubmit_Command check. A disallowed action is hidden
                // and its ghost panel is shown in its place. The block is skipped when either
                // control is absent from the row template.
                if (lnkDelete != null && pnlDeleteGhost != null)
                {
                    if (ER.CanDelete)
                    {
                        lnkDelete.CommandName = "delete_email";
                        lnkDelete.CommandArgument = ER.EmailID;                        
                    }
                    else
                    {
                        lnkDelete.Visible = false;
                        pnlDeleteGhost.Visible = true;
                    }
                }

                if (lnkResubmit != null && pnlResubmitGhost != null)
                {
                    if (ER.CanResubmit)
                    {
                        lnkResubmit.CommandName = "resubmit_email";
                        lnkResubmit.CommandArgument = ER.EmailID;
                    }
                    else
                    {
                        lnkResubmit.Visible = false;
                        pnlResubmitGhost.Visible = true;
                    }
                }


                // Move, delete and reject each get their own class and tooltip. Any other non-null
                // action counts as accepted: the checkbox panel class gains an _accepted variant,
                // and resubmit first calls showResubmitWarning in the browser, where a false
                // return cancels the postback. A null action leaves the panel unstyled.
                if (pnlEMLAction != null)
                {
                    if (ER.EMLAction.HasValue)
                    {
                        switch (ER.EMLAction)
                        {
                            case wdbnet20.WDBOpTypes.WDBmoveMail:
                                {
                                    pnlEMLAction.CssClass = "rerouted";
                                    pnlEMLAction.ToolTip = GetLocalStringResource("tooltip.rerouted").ToString();
                                    break;
                                }
                            case wdbnet20.WDBOpTypes.WDBdelMail:
                                {
                                    pnlEMLAction.CssClass = "deleted";
                                    pnlEMLAction.ToolTip = GetLocalStringResource("tooltip.deleted").ToString();
                                    break;
                                }
                            case wdbnet20.WDBOpTypes.WDBrejectMail:
                                {
                                    pnlEMLAction.CssClass = "rejected";
                                    pnlEMLAction.ToolTip = GetLocalStringResource("tooltip.rejected").ToString();
                                    break;
                                }
                            default:
                                {
                                    if (!ER.CanDelete && !ER.CanResubmit)
                                    {
                                        pnlCheckbox.CssClass = "nodelete_noresubmit_accepted";
                                    }
                                    else if (!ER.CanDelete)
                                    {
                                        pnlCheckbox.CssClass = "nodelete_accepted";
                                    }
                                    else if (!ER.CanResubmit)
                                    {
                                        pnlCheckbox.CssClass = "noresubmit_accepted";
                                    }
                                    else
                                    {
                                        pnlCheckbox.CssClass = "email_accepted";
                                    }

                                    pnlEMLAction.CssClass = "accepted";
                                    pnlEMLAction.ToolTip = GetLocalStringResource("tooltip.accepted").ToString();

                                    if (lnkResubmit != null)
                                    {
                                        lnkResubmit.OnClientClick = "return showResubmitWarning()";
                                    }
                                }
                                break;
                        }
                    }
                }

				if (lblSCL != null)
				{
					if (ER.SCL.HasValue)
					{
						// The named SCL values are tested before the 0 to 9 range, so they take
						// precedence if they fall inside it. A value of 7 that matches no named
						// value shows as 7, and anything outside the range shows as U. A null SCL
						// leaves the label unchanged.
						if (ER.SCL == (int)Data.SCL.WHITE)
						{
							lblSCL.Text = "W";
						}
						else if (ER.SCL == (int)Data.SCL.BLACK)
						{
							lblSCL.Text = "B";
						}
                            else if (ER.SCL == (int)Data.SCL.UNPRC)
                            {
                                lblSCL.Text = "U";
                            }
                            else if (ER.SCL >= 0 && ER.SCL <= 9)
                            {
                                lblSCL.Text = ER.SCL.ToString();
                            }
                            else
                            {
                                lblSCL.Text = "U";
                            }
						}


					}

				if (lblJobTime != null)
				{
					// the value in the database is in UTC, but we want to send it to
					// the browser in local time
					if (ER.JobTime.HasValue)
					{
						// ToLocalTime converts using the web server's time zone, not the
						// browser's.
						DateTime localJobTime = ER.JobTime.Value.ToLocalTime();
						// The short date and time formats follow the culture of the request
						// thread.
						string localTime = localJobTime.ToShortDateString() + " " + localJobTime.ToShortTimeString();
						lblJobTime.Text = Server.HtmlEncode(localTime);
					}
				}

				if (lblFromHdr != null && ER.FromHdr != null)
				{
				    if (!TruncateColumn.HasValue)
					{
						lblFromHdr.Text = Server.HtmlEncode(ER.FromHdr);
					}
					else
					{
						// The header is cut before HTML encoding, so the limit counts source
						// characters and the cut can never split an entity such as &amp;. For
						// example, with a limit of 20 a 35-character address shows its first 20
						// characters.
						lblFromHdr.Text = Server.HtmlEncode(ER.FromHdr.Length > TruncateColumn.Value ? ER.FromHdr.Substring(0, TruncateColumn.Value) : ER.FromHdr);
					}
				}

				if (lblToHdr != null && ER.ToHdr != null)
				{
				    if (!TruncateColumn.HasValue)
					{
						lblToHdr.Text = Server.HtmlEncode(ER.ToHdr);
					}
					else
					{
						lblToHdr.Text = Server.HtmlEncode(ER.ToHdr.Length > TruncateColumn.Value ? ER.ToHdr.Substring(0, TruncateColumn.Value) : ER.ToHdr);
					}
				}

                    if (lnkSubjectHdr != null && ER.SubjectHdr != null)
                    {
                        lnkSubjectHdr.Text = Server.HtmlEncode(ER.SubjectHdr);
                        // The email id is URL-encoded and the current filter appended so the
                        // details page can lead back to the same view. GetFilter is rebuilt for
                        // every row.
                        lnkSubjectHdr.NavigateUrl = String.Format("~/emaildetails.aspx?id={0}", Server.UrlEncode(ER.EmailID));

                        string filter = GetFilter();

                        if (!string.IsNullOrEmpty(filter))
                        {
                            lnkSubjectHdr.NavigateUrl += "&" + filter;
                        }
                    }
            }

		}

        protected override List<EmailRecord> RecordReader(int currentPage, int pageSize, out int totalRecords, string orderByClause, string whereClause)
        {
            // Fetches one page for the current user through the data layer, passing the page,
            // order and where clauses along and returning the total match count in totalRecords.
            return new IMFConnection(ConnectionString, CommandTimeout).GetPagedUserEmails(UserID, currentPage, pageSize, out totalRecords, orderByClause, whereClause);
        }

        protected override string GetWhereClause()
        {
            // Null is returned when neither filter applies. The "a" selection adds no condition
            // here, so it gives the same clause as no selection.
            string whereClause = null;

            // 1. Predefined Filter
            if (EmailFilter.FilterActive && !String.IsNullOrEmpty(EmailFilter.GetFilter()))
            {
                whereClause = EmailFilter.GetFilter();
            }
            else // 2. Quarantine/Accepted
            {
                if (FilterDropDown.SelectedValue == "q")
                {
                    // Quarantine covers any email the processor deleted, rejected or moved. The
                    // numbers are taken from the operation enum, so the clause follows the enum's
                    // values.
                    whereClause = String.Format("EMLAction IN ({0},{1},{2})", (int)wdbnet20.WDBOpTypes.WDBdelMail, (int)wdbnet20.WDBOpTypes.WDBrejectMail, (int)wdbnet20.WDBOpTypes.WDBmoveMail);
                }

            }

            return whereClause;
        }

        protected override string GetOrderText()
        {
            // Any direction other than exactly "DESC" becomes ASC, so only these two words reach
            // the order text.
            string dir = OrderDir == "DESC" ? "DESC" : "ASC"; ;
            string expr = String.Empty;
            // Only a sort expression that IsValidSortExpression accepts goes into the order
            // clause; anything else is dropped.
            if (IsValidSortExpression(OrderBy))
            {
                expr = OrderBy;
            }

            // JobTime is added as a tie-breaker in the same direction so rows with equal sort keys
            // keep a steady order across pages. For example, OrderBy FromHdr with DESC gives
            // "FromHdr DESC, JobTime DESC", while JobTime itself, matched case-insensitively,
            // gives just "JobTime DESC". With no valid expression the method returns null.
            if (string.Compare(expr, "JobTime", true) == 0)
            {
                return string.Format("JobTime {0}", dir);
            }
            else if (!string.IsNullOrEmpty(expr))
            {
                return string.Format("{0} {1}, JobTime {1}", expr, dir);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Opens the details page for the clicked email and carries the current filter so the view
        /// can be restored; Response.Redirect ends the request.
        /// </summary>
        protected void lnkZoom_Command(object sender, CommandEventArgs e)
        {
            log.DebugFormat("Invoked: lnkZoom_Command({0},{1})", e.CommandName, e.CommandArgument);
            if (e.CommandName == "zoom")
            {
                string url = String.Format("~/emaildetails.aspx?id={0}", Server.UrlEncode(e.CommandArgument.ToString()));
                string filter = GetFilter();
                if (!string.IsNullOrEmpty(filter))
                {
                    url += "&" + filter;
                }
                Response.Redirect(url);
            }
        }


        /// <summary>
        /// Deletes one email without a transaction and hands any failure to ProcessException. The
        /// list is then recached and rebound so the timer's baseline matches what the user now
        /// sees.
        /// </summary>
        protected void lnkDelete_Command(object sender, CommandEventArgs e)
        {
            log.DebugFormat("Invoked: lnkDelete_Command({0},{1})", e.CommandName, e.CommandArgument);
            if (e.CommandName == "delete_email")
            {
                string EmailID = (string)e.CommandArgument;
                DeleteEmail(EmailID);
                CacheLastEmail();
                BindData();
            }            
        }


        /// <summary>
        /// Resubmit counterpart of lnkDelete_Command, with the same error handling and the same
        /// recache-then-bind order.
        /// </summary>
        protected void lnkResubmit_Command(object sender, CommandEventArgs e)
        {
            log.DebugFormat("Invoked: lnkResubmit_Command({0},{1})", e.CommandName, e.CommandArgument);
            if (e.CommandName == "resubmit_email")
            {
                string EmailID = (string)e.CommandArgument;
                ResubmitEmail(EmailID);
                CacheLastEmail();
                BindData();
            }            
        }


        /// <summary>
        /// Deletes every selected email in one transaction, so a single failure rolls back the
        /// whole batch. If ProcessException redirects, Response.Redirect ends the request and the
        /// rebind below never runs; otherwise the alert is set and the unchanged list is rebound.
        /// </summary>
        protected void DeleteBtn_Click(object sender, EventArgs e)
        {
            log.Debug("Invoked: DeleteBtn_Click");
            IMFConnection imf = new IMFConnection(ConnectionString, CommandTimeout);
            DataTransaction tx = imf.BeginTransaction();

            try
            {
                foreach (string EmailID in GetSelectedIDs())
                {
                    imf.DeleteEmail(UserID, EmailID, tx);
                }
                tx.Commit();
            }
            catch (Exception ex)
            {
                tx.Rollback();
                ProcessException(ex);
            }
            
            CacheLastEmail();
            BindData();
        }

        /// <summary>
        /// Resubmits every selected email in one transaction, with the same all-or-nothing rollback
        /// and error path as DeleteBtn_Click.
        /// </summary>
        protected void ResubmitBtn_Click(object sender, EventArgs e)
        {
            log.Debug("Invoked: ResubmitBtn_Click");

            IMFConnection imf = new IMFConnection(ConnectionString, CommandTimeout);
            DataTransaction tx = imf.BeginTransaction();

            try
            {
                foreach (string EmailID in GetSelectedIDs())
                {
                    imf.ResubmitEmail(UserID, EmailID, tx);
                }

                tx.Commit();
            }
            catch (Exception ex)
            {
                tx.Rollback();
                ProcessException(ex);
            }

            CacheLastEmail();
            BindData();
        }

        private void DeleteEmail(string EmailID)
        {
            log.DebugFormat("Invoked: DeleteEmail({0})", EmailID);
            IMFConnection imf = new IMFConnection(ConnectionString, CommandTimeout);

            try
            {
                imf.DeleteEmail(UserID, EmailID);
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        private void ResubmitEmail(string EmailID)
        {
            log.DebugFormat("Invoked: ResubmitEmail({0})", EmailID);
            IMFConnection imf = new IMFConnection(ConnectionString, CommandTimeout);

            try
			{
					imf.ResubmitEmail(UserID, EmailID);
			}
			catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// Read-only view of the message set by ProcessException during this request. It is empty
        /// when nothing failed or when a failure redirected.
        /// </summary>
        public string AlertMessage
        {
            get
            {
                return _AlertMessage;
            }
        }

        /// <summary>
        /// Maps a data-layer failure to a response by searching its message text, ignoring case.
        /// Account and access problems redirect to error or warning pages, which ends the request.
        /// Moderation conflicts and missing delete or resubmit permission set a localised
        /// AlertMessage. Any other message is shown to the user as it stands. The checks run in
        /// order and the first match wins.
        /// </summary>
        private void ProcessException(Exception e)
        {
            // imf user has been deleted...invalidate session
            if (e.Message.IndexOf("User not found.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Response.Redirect("~/error.aspx?m=userdeleted");
            }
            // imf user has been disabled...invalidate session
            else if (e.Message.IndexOf("User is disabled.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Response.Redirect("~/error.aspx?m=userdisabled");
            }
            else if (e.Message.IndexOf("User cannot view emails.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Response.Redirect("~/warn.aspx?m=cannotviewemails");
            }
            else if (e.Message.IndexOf("User does not have sufficient rights to view these particulars.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Response.Redirect("~/warn.aspx?m=cannotviewparticulars");
            }
            else if (e.Message.IndexOf("Email does not exist.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Response.Redirect("~/warn.aspx?m=emaildoesnotexists");
            }
            // this pretty much degenerates to "email does not exist", which is technically correct, but we can give a more specific message
            else if (e.Message.IndexOf("User does not have permission to view this email because it is stored on another server.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Response.Redirect("~/warn.aspx?m=noserveraccess");
            }
            else if (e.Message.IndexOf("User does not have permission to view this email.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Response.Redirect("~/warn.aspx?m=noemailpermissions");
            }
            else if (e.Message.IndexOf("E-mail has already been moderated.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                _AlertMessage = GetLocalStringResource("msg.AlreadyModerated").ToString();
            }
            else if (e.Message.IndexOf("The current logged on user has no delete permission on this e-mail.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                _AlertMessage = GetLocalStringResource("msg.NoDeletePermission").ToString();
            }
            else if (e.Message.IndexOf("The current logged on user has no re-submit permission on this e-mail.", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                _AlertMessage = GetLocalStringResource("msg.NoResubmitPermission").ToString();
            }
            else
            {
                _AlertMessage = e.Message;
            }
        }

        protected void NewDataTimer_Tick(object sender, EventArgs e)
        {
            // The baseline lives in session, so the timer cannot work without it.
            if (Session == null)
            {
                throw new Exception("Session State is not supported.");
            }
    
           // The newest record is read with the same where clause the grid uses, so emails hidden
           // by the filter never trigger the message.
           EmailRecord newRecord = new IMFConnection(ConnectionString, CommandTimeout).GetLastEmailData(UserID,GetWhereClause() );

           // SameEmailRecords compares field by field, so a freshly read copy of the cached row
           // counts as unchanged.
           if (SameEmailRecords(newRecord,LastEmailRecord))
           {
               return;
           }
           else
           {
               //Do NOT Show the message when:
               //newRecord time is lower (something has been deleted)

               if (newRecord != null && LastEmailRecord != null)
               {
                   // A newest record with an earlier JobTime means the previous newest was
                   // removed. In that case the message is suppressed and the cached record is left
                   // as it is; for example, cached 10:05 and new 10:03 stays silent. If either
                   // JobTime is null this check is skipped and the message shows.
                   if (newRecord.JobTime != null && LastEmailRecord.JobTime != null)
                   {
                       if (newRecord.JobTime < LastEmailRecord.JobTime)
                       {
                           //DO NOT SHOW THE MESSAGE
                           return;
                       }
                   }
               }

			   // This point is also reached when no matching record remains, that is when
			   // newRecord is null while one was cached.
			   log.DebugFormat("New e-mail record detected: {0}", newRecord);

               // The new record becomes the baseline so the message is raised once per change, not
               // on every tick.
               LastEmailRecord = newRecord;

               UserMessage.SetWarning(GetLocalStringResource("msg.NewEmails").ToString());
               UserMessage.LinkText = GetLocalStringResource("msg.Refresh").ToString();
               // The refresh link reloads default.aspx with the current filter so the user lands
               // on the same view.
               UserMessage.Link = "default.aspx?" + GetFilter();
           }
        }

        /// <summary>
        /// Returns true when r1 and r2 are both NULL, or both are referencing the same object.  Returns false when r1 and r2 are not null but have different values
        /// or if one is null and the other isn't.
        /// </summary>
        private bool SameEmailRecords(EmailRecord r1, EmailRecord r2)
        {
            //deal with one or both records being null

            if ((r1 != null && r2 == null) || (r1 == null && r2 != null))
            {
                return false;
            }
            
            //deal with r1 and r1 being the same object
            
            if (r1 == r2) // handles nulls and matching reference
            {
                return true;
            }
            
            //Deal with r1 and r2 not being the same
            if (r1 != r2)
            {
                // Seven displayed fields are compared by value. Each fetch returns a new instance,
                // so reference equality alone would report every tick as a change.
                if (r1.EmailID == r2.EmailID && r1.JobTime == r2.JobTime && r1.SCL == r2.SCL
                    && r1.EMLAction == r2.EMLAction && r1.FromHdr == r2.FromHdr && r1.ToHdr == r2.ToHdr
                    && r1.SubjectHdr == r2.SubjectHdr)
                {
                    return true;
                }
                return false;
            }

            //r1 and r1 are the same object (or both null)
            return true;
        }

        /// <summary>
        /// Reads the newest record under the current where clause into session as the timer's
        /// baseline. Callers run it after the filter or the list changes and before BindData.
        /// </summary>
        private void CacheLastEmail()
        {
            log.Debug("Invoked: CacheLastEmail");

            IMFConnection imf = new IMFConnection(this.ConnectionString, this.CommandTimeout);
            string whereClause = this.GetWhereClause();
            log.DebugFormat("whereClause: {0}", whereClause);

            LastEmailRecord = imf.GetLastEmailData(UserID, whereClause);

            log.DebugFormat("LastEmailRecord: {0}", LastEmailRecord);
        }

        /// <summary>
        /// The timer has already updated the baseline when it showed the message, so this handler
        /// only rebinds. OnInit registered its button as an asynchronous trigger of UpdatePanel2.
        /// </summary>
        protected void UserMessage_Click(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
