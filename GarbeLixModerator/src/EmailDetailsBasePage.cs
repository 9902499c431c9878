/*
 * Base page for the detail view of one email. The first request takes the email ID from the id
 * query parameter; later requests read it back from ViewState. Each request loads the details
 * through IMFConnection, passing sort and filter text rebuilt from the list page's query string,
 * and keeps the returned previous and next email IDs in ViewState. Page_Load always loads once.
 * Page_PreRender loads again only if EmailID changed during postback handling. GetFilter and
 * GoBack carry the same query parameters back to default.aspx.
 */
using System;

using GarbeLix.Data;

namespace GarbeLix.Moderator
{
	/// <summary>
	/// Provide common methods for all webpage classes.
	/// </summary>
	public class EmailDetailsBasePage : SecurePage
	{
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(EmailDetailsBasePage));
        /// <summary>
        /// Not kept in ViewState, so it is filled again on every request. It stays null if the load
        /// throws or GetEmailDetails returns null.
        /// </summary>
        private Data.Email.EmailDetails _EmailInfo;
        /// <summary>
        /// A plain field, reset on each request and set in Page_Load. Page_PreRender compares it
        /// with EmailID to tell whether the ID changed after loading.
        /// </summary>
        private string OriginalEmailID;

        protected virtual void Page_Load(object sender, System.EventArgs e)
		{
            log.Debug(">> Page_Load");
            try
            {
                // On a postback EmailID already comes from ViewState, so the query string is read
                // only on the first request.
                if (!Page.IsPostBack)
                {
                    EmailID = Request.QueryString["id"];
                    if (EmailID == null)
                    {
                        log.DebugFormat("Redirecting to ~/default.aspx");
                        // The one-argument Redirect ends the response. Without an id the details
                        // load below does not run, and only the finally block logs.
                        Response.Redirect("~/default.aspx");
                    }

                }
                try
                {
                    // Captured before loading so that Page_PreRender can detect a later change to
                    // EmailID.
                    OriginalEmailID = EmailID;
                    log.Debug("Connecting to data layer.");
                    IMFConnection g = new IMFConnection(ConnectionString, CommandTimeout);
                    
                    log.DebugFormat("Calling GetEmailDetails(UserID={0},UserInfo=<see_below>,EmailID={1},OrderByClause=<see_below>,WhereByClause=<see_below>)",
                        UserID, EmailID);
                    log.Debug(UserInfo);
                    log.DebugFormat("OrderByClause: {0}", GetOrderText());
                    log.DebugFormat("WhereClause: {0}",GetWhereClause());
                    
                    // The order and where text come from the current query string, not from
                    // ViewState. They are rebuilt on every request from the parameters the list
                    // page passed in.
                    _EmailInfo = g.GetEmailDetails(UserID, UserInfo, EmailID, GetOrderText(), GetWhereClause());
                    // When no details come back, PreviousEmailID and NextEmailID keep whatever
                    // ViewState held from the last request.
                    if (_EmailInfo != null)
                    {
                        PreviousEmailID = _EmailInfo.PreviousEmailID;
                        NextEmailID = _EmailInfo.NextEmailID;
                    }

                }
                catch (Exception ex)
                {
                    log.Debug("Exception: ", ex);
                    // Exceptions from connecting or loading are logged and handed to
                    // ProcessException instead of being rethrown. Page_Load itself then completes
                    // normally.
                    ProcessException(ex);
                }
            }
            finally
            {
                log.Debug("<< Page_Load");
            }
        }

		protected virtual void Page_PreRender(object sender, System.EventArgs e)
		{
            log.Debug(">> Page_PreRender");
            try
            {

                // Event handlers run between Page_Load and Page_PreRender, so a handler that
                // assigns EmailID makes the two values differ. An unchanged ID skips this second
                // database call.
                if (OriginalEmailID != EmailID)    // page was post backed
                {
                    log.Debug("Reloading details.");
                    // reload data
                    try
                    {
                        log.Debug("Connecting to data layer.");
                        IMFConnection g = new IMFConnection(ConnectionString, CommandTimeout);

                        log.DebugFormat("Calling GetEmailDetails(UserID={0},UserInfo=<see_below>,EmailID={1},OrderByClause=<see_below>,WhereByClause=<see_below>)",UserID, EmailID);
                        log.Debug(UserInfo);
                        log.DebugFormat("OrderByClause: {0}", GetOrderText());
                        log.DebugFormat("WhereClause: {0}", GetWhereClause());
                        
                        // Same call and arguments as in Page_Load, now with the new EmailID.
                        // _EmailInfo is replaced before rendering.
                        _EmailInfo = g.GetEmailDetails(UserID, UserInfo, EmailID, GetOrderText(), GetWhereClause());
                        if (_EmailInfo != null)
                        {
                            PreviousEmailID = _EmailInfo.PreviousEmailID;
                            NextEmailID = _EmailInfo.NextEmailID;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Debug("Exception: ", ex);
                        ProcessException(ex);
                    }
                }
            }
            finally
            {
                log.Debug("<< Page_PreRender");
            }
        }


        #region public-properties
        /// <summary>
        /// Email ID
        /// </summary>
        public string EmailID
        {
            // Stored in ViewState so the ID survives postbacks. Returns null when nothing has been
            // stored yet.
            get { if (ViewState["EmailID"] != null) return ViewState["EmailID"].ToString(); else return null; }
            set { ViewState["EmailID"] = value; }
        }

        /// <summary>
        /// Previous email ID
        /// </summary>
        public string PreviousEmailID
        {
            get { if (ViewState["PreviousEmailID"] != null) return ViewState["PreviousEmailID"].ToString(); else return null; }
            set { ViewState["PreviousEmailID"] = value; }
        }

        /// <summary>
        /// Next email ID
        /// </summary>
        public string NextEmailID
        {
            get { if (ViewState["NextEmailID"] != null) return ViewState["NextEmailID"].ToString(); else return null; }
            set { ViewState["NextEmailID"] = value; }
        }

        /// <summary>
        /// Provides email details, including header info and quarantine summary.
        /// </summary>
        public Data.Email.EmailDetails EmailInfo
        {
            get { return _EmailInfo; }
        }
        #endregion public-properties

        #region filters
        /// <summary>
        /// Builds ORDER BY text from the sort and dir query parameters. Only a name accepted by
        /// IsValidSortExpression is copied into the text, and JobTime is added as a tie-breaker.
        /// Any dir other than "DESC" (case-insensitive) means ASC. For example,
        /// sort=FromHdr&amp;dir=desc gives "FromHdr DESC, JobTime DESC", and sort=jobtime gives
        /// "JobTime ASC".
        /// </summary>
        private string GetOrderText()
        {
            string SortExpression = Request.QueryString["sort"];
            string dir = Request.QueryString["dir"];
            string so = string.Empty;
            string d = string.Compare(dir, "DESC", true) == 0 ? "DESC" : "ASC";
            if (!string.IsNullOrEmpty(SortExpression))
            {
                if (IsValidSortExpression(SortExpression))
                    so = SortExpression;
                // A sort name not on the list leaves so empty, which falls through to return null,
                // so no order text is sent.
                if (string.Compare(so, "JobTime", true) == 0)
                    return string.Format("JobTime {0}", d);
                else if (!string.IsNullOrEmpty(so))
                    return string.Format("{0} {1}, JobTime {1}", so, d);
                else
                    return null;
            }
            else return null;
        }


        private string GetWhereClause()
        {
            // The f parameter picks one filter kind, and d (plus d0 for pairs) carries its value.
            // For example, f=10&d=w asks for the whitelist SCL filter.
            switch(Request.QueryString["f"])
            {
                case "1": // basic filter -- Action
                    return GetWhereClauseEmailAction();
                case "2":	// basic filter -- IP
                    return GetWhereClauseIP();
                case "3":	// basic filter -- Sender
                    return GetWhereClauseSender();
                case "4":	// basic filter -- Recipient
                    return GetWhereClauseRecipient();
                case "5":	// basic filter -- Subject
                    return GetWhereClauseSubject();
                case "6":	// basic filter -- Body
                    return GetWhereClauseBody();
                case "7":	// basic filter -- Subject and Body
                    return GetWhereClauseSubjectBody();
                case "8":	// basic filter -- Attachment
                    return GetWhereClauseAttachment();
                case "9":	// basic filter -- Header Name / Value Pair
                    return GetWhereClauseHeaderValue();
                case "10":	// basic filter -- SCL
                    return GetWhereClauseSCL();
                case "11":	// basic filter -- DateTime
                    return GetWhereClauseSpecificDate();
                case "12":	// basic filter -- DateTime Range
                    return GetWhereClauseDateRange();
                case "13":	// basic filter -- DateTime From
                    return GetWhereClauseDateFrom();
                case "14":	// basic filter -- DateTime To
                    return GetWhereClauseDateTo();
                default:
                    // f1=q is consulted only when f is missing or unrecognised. A recognised f
                    // always takes precedence.
                    if (Request.QueryString["f1"] == "q")
                        return GetWhereClauseBlockedEmails();
                    return null;
            }
        }


        /// <summary>
        /// "d" is a bit mask: 1 = accepted, 2 = rerouted, 4 = deleted, 8 = rejected. For example d=5
        /// selects accepted and deleted. A value that does not parse means no filter.
        /// </summary>
        private string GetWhereClauseEmailAction()
        {
            if (!string.IsNullOrEmpty(Request.QueryString["d"]))
            {
                int i;
                try
                {
                    // int.Parse also throws on values outside the Int32 range, and these too yield
                    // no filter. A negative value such as -1 has all four low bits set, so it
                    // selects all four actions.
                    i = int.Parse(Request.QueryString["d"]);
                }
                catch
                {
                    return null;
                }

                bool accepted = ((i & 1) != 0);
                bool rerouted = ((i & 2) != 0);
                bool deleted = ((i & 4) != 0);
                bool rejected = ((i & 8) != 0);

                // The argument order here is accepted, rejected, deleted, rerouted. It differs from the
                // bit order above.
                return IMFConnection.GetWhereClauseEmailAction(accepted, rejected, deleted, rerouted);
            }
            else
                return null;
        }

        private string GetWhereClauseIP()
        {
            string ip = Request.QueryString["d"];
            // An address that fails IsValidIP gives no filter rather than an error.
            if (!string.IsNullOrEmpty(ip) && IsValidIP(ip))
                return IMFConnection.GetWhereClauseIP(ip);

            return null;
        }


        private string GetWhereClauseSender()
        {
            string addr = Request.QueryString["d"];
            // Either a full address or a domain wildcard is accepted. Anything else yields no
            // sender filter.
            if (!string.IsNullOrEmpty(addr))
                if (IsValidEmailAddress(addr) || IsValidDomainWildcard(addr))
                    return IMFConnection.GetWhereClauseSender(addr);

            return null;
        }


        private string GetWhereClauseRecipient()
        {
            string addr = Request.QueryString["d"];
            // Same acceptance rule as the sender filter, applied to the recipient.
            if (!string.IsNullOrEmpty(addr))
                if (IsValidEmailAddress(addr) || IsValidDomainWildcard(addr))
                    return IMFConnection.GetWhereClauseRecipient(addr);

            return null;
        }


        private string GetWhereClauseSubject()
        {
            // The raw d text passes through Utils.ParseSearchString before it reaches
            // IMFConnection.
            string s = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(s))
                return IMFConnection.GetWhereClauseSubject( Utils.ParseSearchString(s));

            return null;
        }


        private string GetWhereClauseBody()
        {
            // Same handling as the subject filter, for the body.
            string s = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(s))
                return IMFConnection.GetWhereClauseBody(Utils.ParseSearchString(s));
            return null;
        }


        private string GetWhereClauseSubjectBody()
        {
            // Same handling as the subject filter; a single search string covers both subject and
            // body.
            string s = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(s))
                return IMFConnection.GetWhereClauseSubjectBody(Utils.ParseSearchString(s));
            return null;
        }


        private string GetWhereClauseAttachment()
        {
            // Same handling as the subject filter, applied to attachments.
            string s = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(s))
                return IMFConnection.GetWhereClauseAttachment(Utils.ParseSearchString(s));
            return null;
        }


        private string GetWhereClauseHeaderValue()
        {
            string s = Request.QueryString["d"];
            string key = Request.QueryString["d0"];
            // Both parameters are required. d0 goes through ParseSearchString, while d is passed
            // on unchanged.
            if (!string.IsNullOrEmpty(s) && !string.IsNullOrEmpty(key))
                return IMFConnection.GetWhereClauseHeaderValue(s, Utils.ParseSearchString(key));
            return null;
        }


        private string GetWhereClauseSCL()
        {
            string scl = Request.QueryString["d"];
            // "w" and "b" map to the whitelist and blocked constants. A number from 0 to 9 filters
            // on that score, and a number outside that range gives no filter. A missing or
            // non-numeric d makes int.Parse throw, which the catch turns into the not-processed
            // filter. For example, d=12 gives null, while d=x gives the UNPRC clause.
            switch (scl)
            {
                case "w":
                    return IMFConnection.GetWhereClauseSCL((int)Data.SCL.WHITE);
                case "b":
                    return IMFConnection.GetWhereClauseSCL((int)Data.SCL.BLACK);
                default:
                    try
                    {
                        int sclValue = int.Parse(scl);
                        if (sclValue >= 0 && sclValue <= 9)
                            return IMFConnection.GetWhereClauseSCL(sclValue);
                        else
                            return null;
                    }
                    catch
                    {
                        return IMFConnection.GetWhereClauseSCL((int)Data.SCL.UNPRC);
                    }
            }

        }


        private string GetWhereClauseSpecificDate()
        {
            string date = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(date))
            {
                try
                {
                    // d is a DateTime tick count. A non-numeric value, or a count outside the
                    // range DateTime accepts, throws, and the empty catch turns this into no
                    // filter. Exceptions from IMFConnection are swallowed the same way.
                    return IMFConnection.GetWhereClauseDate(new DateTime(long.Parse(date)));
                }
                catch { }
            }
            return null;
        }


        private string GetWhereClauseDateRange()
        {
            string date1 = Request.QueryString["d"];
            string date2 = Request.QueryString["d0"];
            // Both bounds are required. Either one failing to parse drops the whole range. No
            // check is made here that d comes before d0.
            if (!string.IsNullOrEmpty(date1) && !string.IsNullOrEmpty(date2))
            {
                try
                {
                    DateTime d1 = new DateTime(long.Parse(date1));
                    DateTime d2 = new DateTime(long.Parse(date2));
                    return IMFConnection.GetWhereClauseDateRange(d1, d2);
                }
                catch { }
            }
            return null;
        }


        private string GetWhereClauseDateFrom()
        {
            string date = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(date))
            {
                try
                {
                    // Same tick-count parsing and failure handling as the specific-date filter.
                    return IMFConnection.GetWhereClauseDateFrom(new DateTime(long.Parse(date)));
                }
                catch { }
            }
            return null;
        }


        private string GetWhereClauseDateTo()
        {
            string date = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(date))
            {
                try
                {
                    // Same tick-count parsing and failure handling as the specific-date filter.
                    return IMFConnection.GetWhereClauseDateTo(new DateTime(long.Parse(date)));
                }
                catch { }
            }
            return null;
        }


        private string GetWhereClauseBlockedEmails()
        {
            // Formats the integer values of the Reject, Discard and Quarantine actions into an IN
            // list. Used only for the f1=q fallback.
            return string.Format("EMLAction IN ({0},{1},{2})", (int)Data.Email.EmailDetails.Actions.Reject, (int)Data.Email.EmailDetails.Actions.Discard, (int)Data.Email.EmailDetails.Actions.Quarantine);
        }
        #endregion filters


        protected bool IsValidSortExpression(string sortexpression)
        {
            // validate sortexpression
            string[] validExpressions = { "EMLAction", "JobTime", "SCLNew", "SubjectHdr", "FromHdr", "ToHdr" };
            // Null or empty counts as valid. Callers check for emptiness themselves before using
            // the name.
            if (string.IsNullOrEmpty(sortexpression))
                return true;

            for (int i = 0; i < validExpressions.Length; i++)
            {
                // The comparison ignores case, so "fromhdr" matches "FromHdr". GetOrderText then
                // copies the caller's spelling.
                if (string.Compare(validExpressions[i], sortexpression, true) == 0)
                    return true;
            }
            return false;
        }


        private string GetFilter()
        {
            // The fixed key order decides the order of the output. The email id is not among the
            // keys, so the list page receives only filter, sort, paging and selection state.
            string[] q = new string[] { "f", "f1", "d", "d0", "p", "sort", "dir", "s" };
            bool first = true;
            string filter = string.Empty;
            foreach (string k in q)
            {
                if (!string.IsNullOrEmpty(Request.QueryString[k]))
                {
                    if (!first)
                        filter += "&";
                    filter += k + "=" + Server.UrlEncode(Request.QueryString[k]);
                    first = false;
                }
            }
            log.DebugFormat("GetFilter returns: {0}", filter);
            return filter;
        }


        /// <summary>
        /// Returns to default.aspx with the current filter, sort, page and selection parameters, so
        /// the list reopens as it was. With none present, the URL has no query string.
        /// </summary>
        protected void GoBack()
        {
            string url = "~/default.aspx";
            string filter = GetFilter();
            if (!string.IsNullOrEmpty(filter))
                url += "?" + filter;
            log.DebugFormat("Redirecting to {0}", url);
            Response.Redirect(url);
        }       
    }
}
