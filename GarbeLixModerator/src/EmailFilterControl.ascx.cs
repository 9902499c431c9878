/*
 * A web user control that lets a moderator choose one kind of email filter (action flags, IP,
 * sender, recipient, subject/body/attachment text, header-value pair, SCL or date) and turns the
 * chosen form values into a filter string from IMFConnection. Alongside that string it keeps a
 * compact code and up to two data values in ViewState, which GetFilterForQuery writes out as f, d
 * and d0 query parameters. InitFilterFromQueryString reads the same parameters back into the
 * controls on first load, so a filtered view can be reloaded from its URL. Whenever the Filter
 * button or the Clear button is clicked, the UpdateFilter event is raised so the host can call
 * GetFilter again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using GarbeLix.Data;
using GarbeLix.Moderator.Controls;


namespace GarbeLix.Moderator
{
    public partial class EmailFilterControl : SecureControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(EmailFilterControl));

#region State storage

        /// <summary>
        /// False until the Filter button is clicked or a query-string initialiser accepts its
        /// input; ClearBtn_OnClick sets it back to false, and GetFilterForQuery returns an empty
        /// string while it is false.
        /// </summary>
        public bool FilterActive
        {
            get { return (ViewState["FilterActive"] != null ? (bool)ViewState["FilterActive"] : false); }
            set { ViewState["FilterActive"] = value; }
        }

        /// <summary>
        /// Holds the string returned by the IMFConnection clause builder for the current selection;
        /// it defaults to empty, and the unknown-type branch of SetFilterFromControls sets it to
        /// null, which GetFilter passes on unchanged.
        /// </summary>
        private string Filter
        {
            get { return (ViewState["Filter"] != null ? ( string ) ViewState["Filter"] : string.Empty); }
            set { ViewState["Filter"] = value; }
        }

        /// <summary>
        /// Numeric code "1" to "14" naming the filter kind; it matches the cases in
        /// InitFilterFromQueryString and becomes the f parameter. It stays empty when the chosen
        /// filter could not be built.
        /// </summary>
        private string CurrentFilter
        {
            get { return (ViewState["CurrentFilter"] != null ? ( string ) ViewState["CurrentFilter"] : string.Empty); }
            set { ViewState["CurrentFilter"] = value; }
        }

        /// <summary>
        /// First data value for the current code, written as the d parameter: the action bitmask,
        /// the raw text typed, the header name, the SCL option, or a date as ticks.
        /// </summary>
        private string CurrentFilterData
        {
            get { return (ViewState["CurrentFilterData"] != null ? ( string ) ViewState["CurrentFilterData"] : string.Empty); }
            set { ViewState["CurrentFilterData"] = value; }
        }

        /// <summary>
        /// Second data value, written as d0; only the header-value pair (the value) and the
        /// two-sided date range (the end date) set it.
        /// </summary>
        private string CurrentFilterData2
        {
            get { return (ViewState["CurrentFilterData2"] != null ? ( string ) ViewState["CurrentFilterData2"] : string.Empty); }
            set { ViewState["CurrentFilterData2"] = value; }
        }
#endregion

        /// <summary>
        /// Raised after the Filter and Clear buttons change the filter, so subscribers can read
        /// GetFilter and GetFilterForQuery.
        /// </summary>
        public event EventHandler UpdateFilter;

        protected void Page_Load(object sender, EventArgs e)
        {
            log.Debug(">> Page_Load");
            try
            {

                // Set on every request so the calendar pickers write dates in the current
                // culture's short date pattern, the same form that ToShortDateString produces in
                // the initialisers and that DateTime.Parse reads in SetFilterDate.
                calSpecificDay.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                calDateFrom.Format = calSpecificDay.Format;
                calDateTo.Format = calSpecificDay.Format;

                // On postbacks the controls keep their posted values and ViewState already holds
                // the filter, so the URL is read only on first load.
                if (!IsPostBack)
                {
                    // Must run before SetFilterFromControls: it fills the controls from the URL,
                    // and the next call builds Filter from those controls. Without an f parameter
                    // the controls keep their markup defaults, a filter is still built, but
                    // FilterActive stays false.
                    this.InitFilterFromQueryString();

                    this.SetFilterFromControls();
                }
            }
            finally
            {
                log.Debug("<< Page_Load");
            }
            // Runs outside the try/finally, after logging has finished, on every load including
            // postbacks.
            SetImageButtonLanguage(this.FilterBtn, "FilterBtn");
            SetImageButtonLanguage(this.CloseBtn, "CloseBtn");
        }

        protected void FilterBtn_OnClick(object sender, EventArgs e)
        {
            log.Debug("Filter button clicked.");

            // The filter is rebuilt from the current control values before FilterActive is set, so
            // the event handlers see the new Filter and query string together.
            this.SetFilterFromControls();

            FilterActive = true;

            // Fire the UpdateFilter event.
            if (UpdateFilter != null)
            {
                UpdateFilter(this, e);
            }
        }

        /// <summary>
        /// Builds Filter, CurrentFilter and the data values from the selected filter type; the
        /// branch is chosen by ddlFilterBy.SelectedValue.
        /// </summary>
        protected void SetFilterFromControls()
        {
            log.Debug(">> SetFilterFromControls");
            try
            {
                // Clearing the code and both data values first stops a d0 left from an earlier
                // pair or range filter from carrying into the next query string. Filter itself is
                // not cleared, so a branch whose input fails validation keeps the earlier Filter
                // while CurrentFilter stays empty.
                CurrentFilter = string.Empty;
                CurrentFilterData = string.Empty;
                CurrentFilterData2 = string.Empty;

                switch (ddlFilterBy.SelectedValue)
                {
                    case "action":
                        log.Debug("Filter type: action");
                        Filter = IMFConnection.GetWhereClauseEmailAction(this.cbAccepted.Checked, this.cbRejected.Checked, this.cbDeleted.Checked, this.cbRerouted.Checked);

                        CurrentFilter = "1";
                        {
                            // Packs the four checkboxes into one number with bits 1 accepted, 2
                            // rerouted, 4 deleted and 8 rejected; for example Accepted plus
                            // Deleted gives 1 | 4 = 5, stored as "5", and InitFilterAction decodes
                            // the same bits.
                            int data = 0;
                            if (cbAccepted.Checked) data |= 1;
                            if (cbRerouted.Checked) data |= 2;
                            if (cbDeleted.Checked) data |= 4;
                            if (cbRejected.Checked) data |= 8;

                            CurrentFilterData = data.ToString();
                        }
                        break;
                    case "ip":
                        log.Debug("Filter type: ip");
                        // The filter is built only when the IP text passes IsValidIP; otherwise
                        // this branch sets nothing.
                        if (IsValidIP(this.tbFilterIP.Text) == true)
                        {
                            Filter = IMFConnection.GetWhereClauseIP(this.tbFilterIP.Text);

                            CurrentFilter = "2";
                            CurrentFilterData = tbFilterIP.Text;
                        }
                        break;
                    case "sender":
                        log.Debug("Filter type: sender");
                        // Accepts either a full address or a domain wildcard; the text goes to the
                        // clause builder and into CurrentFilterData exactly as typed.
                        if (IsValidEmailAddress(this.tbFilterEmail.Text) == true || IsValidDomainWildcard(this.tbFilterEmail.Text))
                        {
                            Filter = IMFConnection.GetWhereClauseSender(this.tbFilterEmail.Text);

                            CurrentFilter = "3";
                            CurrentFilterData = tbFilterEmail.Text;
                        }
                        break;
                    case "recipient":
                        log.Debug("Filter type: recepient");
                        // Only the address check sees the trimmed text; the wildcard check, the
                        // clause builder and CurrentFilterData get it as typed.
                        if (IsValidEmailAddress(this.tbFilterEmail.Text.Trim()) == true || IsValidDomainWildcard(this.tbFilterEmail.Text))
                        {
                            Filter = IMFConnection.GetWhereClauseRecipient(this.tbFilterEmail.Text);

                            CurrentFilter = "4";
                            CurrentFilterData = tbFilterEmail.Text;
                        }
                        break;
                    case "subject":
                        log.Debug("Filter type: subject");
                        // The clause builder receives the output of Utils.ParseSearchString, while
                        // CurrentFilterData keeps the raw text, so reloading from the URL puts the
                        // user's own wording back into the textbox. The body, combined and
                        // attachment branches follow the same pattern.
                        Filter = IMFConnection.GetWhereClauseSubject(Utils.ParseSearchString(this.tbFilterText.Text));
                        CurrentFilter = "5";
                        CurrentFilterData = tbFilterText.Text;
                        break;
                    case "body":
                        log.Debug("Filter type: body");
                        Filter = IMFConnection.GetWhereClauseBody(Utils.ParseSearchString(this.tbFilterText.Text));

                        CurrentFilter = "6";
                        CurrentFilterData = tbFilterText.Text;
                        break;
                    case "combined":
                        log.Debug("Filter type: combined");
                        Filter = IMFConnection.GetWhereClauseSubjectBody(Utils.ParseSearchString(this.tbFilterText.Text));

                        CurrentFilter = "7";
                        CurrentFilterData = tbFilterText.Text;
                        break;
                    case "attachment":
                        log.Debug("Filter type: attachment");
                        Filter = IMFConnection.GetWhereClauseAttachment(Utils.ParseSearchString(this.tbFilterText.Text));

                        CurrentFilter = "8";
                        CurrentFilterData = tbFilterText.Text;
                        break;
                    case "pair":
                        log.Debug("Filter type: pair");
                        // Only the value is passed through ParseSearchString; the header name is
                        // used as typed. The name becomes d and the value d0.
                        Filter = IMFConnection.GetWhereClauseHeaderValue(this.tbFilterHeader.Text, Utils.ParseSearchString(this.tbFilterValue.Text));

                        CurrentFilter = "9";
                        CurrentFilterData = tbFilterHeader.Text;
                        CurrentFilterData2 = tbFilterValue.Text;
                        break;
                    case "scl":
                        log.Debug("Filter type: scl");
                        // SCL and date filters set their own code and data in helper methods,
                        // because they have several sub-cases.
                        SetFilterSCL();
                        break;
                    case "date":
                        log.Debug("Filter type: date");
                        SetFilterDate();
                        break;
                    default:
                        log.Debug("Filter type: unknown");
                        // An unrecognised selection leaves CurrentFilter empty as well, so no
                        // query string is produced.
                        Filter = null;
                        break;
                }
                log.DebugFormat("Filter: {0}", Filter);
                log.DebugFormat("CurrentFilterData: {0}", CurrentFilterData);
                log.DebugFormat("CurrentFilterData2: {0}", CurrentFilterData2);
            }
            finally
            {
                log.Debug("<< SetFilterFromControls");
            }
        }

#region Filter Init Functions

        /// <summary>
        /// Dispatches on the f parameter to the initialiser for that code; any value outside "1" to
        /// "14" is ignored, leaving the controls at their defaults and FilterActive false.
        /// </summary>
        private void InitFilterFromQueryString()
        {
            log.Debug(">> InitFilterFromQueryString");
            try
            {
                if (!string.IsNullOrEmpty(Request.QueryString["f"]))
                {
                    log.DebugFormat("QueryString: f={0}", Request.QueryString["f"]);
                    string ft = Request.QueryString["f"];
                    switch (ft)
                    {
                        case "1": InitFilterAction(); break;
                        case "2": InitFilterIP(); break;
                        case "3": InitFilterSender(); break;
                        case "4": InitFilterRecipient(); break;
                        case "5": InitFilterSubject(); break;
                        case "6": InitFilterBody(); break;
                        case "7": InitFilterSubjectBody(); break;
                        case "8": InitFilterAttachment(); break;
                        case "9": InitFilterHeaderValue(); break;
                        case "10": InitFilterSCL(); break;
                        case "11": InitFilterSpecificDate(); break;
                        case "12": InitFilterDateRange(); break;
                        case "13": InitFilterDateFrom(); break;
                        case "14": InitFilterDateTo(); break;
                    }
                }
                else
                {
                    log.Debug("QueryString: f is undefined");
                }
            }
            finally
            {
                log.Debug("<< InitFilterFromQueryString");
            }
        }

        /// <summary>
        /// Decodes d as the action bitmask built in SetFilterFromControls; for example d=9 (8 + 1)
        /// checks Rejected and Accepted and clears Rerouted and Deleted.
        /// </summary>
        private void InitFilterAction()
        {
            log.Debug(">> InitFilterAction");
            try
            {
                if (!string.IsNullOrEmpty(Request.QueryString["d"]))
                {
                    try
                    {
                        // A non-numeric d makes int.Parse throw; the catch logs it, and the
                        // dropdown, checkboxes and FilterActive stay as they were.
                        int data = int.Parse(Request.QueryString["d"]);

                        this.ddlFilterBy.SelectedValue = "action";
                        this.cbAccepted.Checked = (data & 1) != 0;
                        this.cbRerouted.Checked = (data & 2) != 0;
                        this.cbDeleted.Checked = (data & 4) != 0;
                        this.cbRejected.Checked = (data & 8) != 0;

                        FilterActive = true;

                        log.DebugFormat("data: {0}", data);
                        log.DebugFormat("cbAccepted.Checked: {0}", this.cbAccepted.Checked);
                        log.DebugFormat("cbRerouted.Checked: {0}", this.cbRerouted.Checked);
                        log.DebugFormat("cbDeleted.Checked: {0}", this.cbDeleted.Checked);
                        log.DebugFormat("cbRejected.Checked: {0}", this.cbRejected.Checked);
                    }
                    catch (Exception ex)
                    {
                        log.Debug("Invalid format: ", ex);
                    }
                }
                else
                {
                    log.Debug("QueryString: d is undefined");
                }
            }
            finally
            {
                log.Debug("<< InitFilterAction");
            }
        }

        private void InitFilterIP()
        {
            log.Debug(">> InitFilterIP");
            try
            {
                string ipaddress = Request.QueryString["d"];
                // The address is checked before any control is touched, using the same test that
                // SetFilterFromControls applies later.
                if (!string.IsNullOrEmpty(ipaddress) && IsValidIP(ipaddress))
                {
                    try
                    {
                        this.ddlFilterBy.SelectedValue = "ip";
                        this.tbFilterIP.Text = ipaddress;

                        FilterActive = true;

                        log.DebugFormat("tbFilterIP.Text: {0}", tbFilterIP.Text);
                    }
                    catch (Exception ex)
                    {
                        log.Debug("Invalid selection: ", ex);
                    }
                }
                else
                {
                    log.Debug("QueryString: d is undefined");
                }
            }
            finally
            {
                log.Debug("<< InitFilterIP");
            }
        }

        private void InitFilterSender()
        {
            string d = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(d))
            {
                // Uses the same address-or-wildcard test as the sender branch of
                // SetFilterFromControls, so a value taken from the URL is one that branch will
                // also accept.
                if (IsValidEmailAddress(d) || IsValidDomainWildcard(d))
                {
                    try
                    {
                        this.ddlFilterBy.SelectedValue = "sender";
                        this.tbFilterEmail.Text = d;

                        FilterActive = true;
                    }
                    catch
                    {
                        // Ignore invalid values.
                    }
                }
            }
        }

        private void InitFilterRecipient()
        {
            string d = Request.QueryString["d"];
            // Same checks as InitFilterSender, but the value is placed under the recipient option.
            if (!string.IsNullOrEmpty(d))
            {
                if (IsValidEmailAddress(d) || IsValidDomainWildcard(d))
                {
                    try
                    {
                        this.ddlFilterBy.SelectedValue = "recipient";
                        this.tbFilterEmail.Text = d;

                        FilterActive = true;
                    }
                    catch
                    {
                        // Ignore invalid values.
                    }
                }
            }
        }

        private void InitFilterSubject()
        {
            string s = Request.QueryString["d"];
            // Text filters accept any non-empty d; the subject, body, combined and attachment
            // initialisers differ only in the dropdown value they select.
            if (!string.IsNullOrEmpty(s))
            {
                try
                {
                    this.ddlFilterBy.SelectedValue = "subject";
                    this.tbFilterText.Text = s;

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        private void InitFilterBody()
        {
            string b = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(b))
            {
                try
                {
                    this.ddlFilterBy.SelectedValue = "body";
                    this.tbFilterText.Text = b;

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        private void InitFilterSubjectBody()
        {
            string t = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(t))
            {
                try
                {
                    this.ddlFilterBy.SelectedValue = "combined";
                    this.tbFilterText.Text = t;

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        private void InitFilterAttachment()
        {
            string a = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(a))
            {
                try
                {
                    this.ddlFilterBy.SelectedValue = "attachment";
                    this.tbFilterText.Text = a;

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        private void InitFilterHeaderValue()
        {
            string h = Request.QueryString["d"];
            string v = Request.QueryString["d0"];

            // Both the header name in d and the value in d0 are required; if either is missing,
            // nothing is set.
            if (!string.IsNullOrEmpty(h) && !string.IsNullOrEmpty(v))
            {
                try
                {
                    this.ddlFilterBy.SelectedValue = "pair";
                    this.tbFilterHeader.Text = h;
                    this.tbFilterValue.Text = v;

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        /// <summary>
        /// Accepts no d, "w", "b" or a number from 0 to 9. A missing d selects the empty SCL
        /// option, which SetFilterSCL cannot parse and so maps to its unprocessed-SCL clause.
        /// </summary>
        private void InitFilterSCL()
        {
            string s = Request.QueryString["d"];
            try
            {
                if (string.IsNullOrEmpty(s))
                {
                    this.ddlFilterBy.SelectedValue = "scl";
                    this.ddlSCL.SelectedValue = "";

                    FilterActive = true;
                }
                else if (s == "w" || s == "b")
                {
                    this.ddlFilterBy.SelectedValue = "scl";
                    this.ddlSCL.SelectedValue = s;

                    FilterActive = true;
                }
                else
                {
                    // A non-numeric d throws and is caught, and a number outside 0 to 9 such as 12
                    // is skipped; in both cases the controls and FilterActive stay unchanged.
                    int n = int.Parse(s);
                    if (n >= 0 && n <= 9)
                    {
                        this.ddlFilterBy.SelectedValue = "scl";
                        this.ddlSCL.SelectedValue = s;

                        FilterActive = true;
                    }
                }
            }
            catch
            {
                // Ignore invalid values.
            }
        }

        private void InitFilterSpecificDate()
        {
            string d = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(d))
            {
                try
                {
                    // d holds DateTime ticks as written by SetFilterDate; a non-numeric value or a
                    // tick count outside the DateTime range throws and is caught.
                    DateTime sd = new DateTime(long.Parse(d));

                    this.ddlFilterBy.SelectedValue = "date";
                    this.rbSpecificDay.Checked = true;
                    // Shown as a short date in the current culture so that SetFilterDate's
                    // DateTime.Parse can read it back; any time of day in the ticks is dropped.
                    this.tbSpecificDay.Text = sd.ToShortDateString();

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        private void InitFilterDateRange()
        {
            string fromTicks = Request.QueryString["d"];
            string toTicks = Request.QueryString["d0"];

            // A two-sided range needs both start ticks in d and end ticks in d0; both boxes are
            // checked and both dates are filled.
            if (!string.IsNullOrEmpty(fromTicks) && !string.IsNullOrEmpty(toTicks))
            {
                try
                {
                    DateTime dateFrom = new DateTime(long.Parse(fromTicks));
                    DateTime dateTo = new DateTime(long.Parse(toTicks));

                    this.ddlFilterBy.SelectedValue = "date";
                    this.rbDateRange.Checked = true;
                    this.cbDateFrom.Checked = true;
                    this.cbDateTo.Checked = true;
                    this.tbDateFrom.Text = dateFrom.ToShortDateString();
                    this.tbDateTo.Text = dateTo.ToShortDateString();

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        private void InitFilterDateFrom()
        {
            string d = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(d))
            {
                try
                {
                    DateTime df = new DateTime(long.Parse(d));

                    this.ddlFilterBy.SelectedValue = "date";
                    this.rbDateRange.Checked = true;
                    this.cbDateFrom.Checked = true;
                    // A start-only range unchecks the end box so that SetFilterDate chooses the
                    // date-from branch.
                    this.cbDateTo.Checked = false;
                    this.tbDateFrom.Text = df.ToShortDateString();

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }

        private void InitFilterDateTo()
        {
            string d = Request.QueryString["d"];
            if (!string.IsNullOrEmpty(d))
            {
                try
                {
                    DateTime dt = new DateTime(long.Parse(d));

                    this.ddlFilterBy.SelectedValue = "date";
                    this.rbDateRange.Checked = true;
                    // An end-only range unchecks the start box; SetFilterDate tests both-checked
                    // first, then start, then end.
                    this.cbDateFrom.Checked = false;
                    this.cbDateTo.Checked = true;
                    this.tbDateTo.Text = dt.ToShortDateString();

                    FilterActive = true;
                }
                catch
                {
                    // Ignore invalid values.
                }
            }
        }
#endregion

        /// <summary>
        /// Puts every control back to its default state (all actions checked, first filter type,
        /// empty text, first SCL option, specific-day mode), empties Filter and turns FilterActive
        /// off before raising UpdateFilter.
        /// </summary>
        protected void ClearBtn_OnClick(object sender, EventArgs e)
        {
            this.cbAccepted.Checked = true;
            this.cbRejected.Checked = true;
            this.cbRerouted.Checked = true;
            this.cbDeleted.Checked = true;
            this.ddlFilterBy.SelectedIndex = 0;
            this.tbFilterIP.Text = string.Empty;
            this.tbFilterEmail.Text = string.Empty;
            this.tbFilterText.Text = string.Empty;
            this.tbFilterHeader.Text = string.Empty;
            this.tbFilterValue.Text = string.Empty;
            this.ddlSCL.SelectedIndex = 0;
            this.rbSpecificDay.Checked = true;
            this.rbDateRange.CausesValidation = false;
            this.cbDateFrom.Checked = false;
            this.cbDateTo.Checked = false;

            // CurrentFilter and its data are not cleared here, but GetFilterForQuery returns
            // nothing while FilterActive is false.
            Filter = string.Empty;
            FilterActive = false;

            // Fire the UpdateFilter event.
            if (UpdateFilter != null)
            {
                UpdateFilter(this, e);
            }
        }

        /// <summary>
        /// Returns the last built filter string; it can be empty after Clear or on first load, or
        /// null after an unknown filter type.
        /// </summary>
        public string GetFilter()
        {
            return Filter;
        }

        private void SetFilterSCL()
        {
            switch (ddlSCL.SelectedValue)
            {
                case "w":
                    // White and black are mapped to the integer values of the Data.SCL enum
                    // members rather than to a number from the dropdown.
                    Filter = IMFConnection.GetWhereClauseSCL((int)Data.SCL.WHITE);
                    CurrentFilter = "10";
                    CurrentFilterData = "w";
                    break;

                case "b":
                    Filter = IMFConnection.GetWhereClauseSCL((int)Data.SCL.BLACK);
                    CurrentFilter = "10";
                    CurrentFilterData = "b";
                    break;

                default:
                    try
                    {
                        // Bullet proofing since the value comes from the query string.
                        int v = int.Parse(ddlSCL.SelectedValue);
                        // A numeric value outside 0 to 9 leaves Filter unchanged and CurrentFilter
                        // empty, as the caller cleared it.
                        if (v >= 0 && v <= 9)
                        {
                            Filter = IMFConnection.GetWhereClauseSCL(v);
                            CurrentFilter = "10";
                            CurrentFilterData = v.ToString();
                        }
                    }
                    catch
                    {
                        // An invalid SCL is defined to match messages that have an SCL of -2.
                        Filter = IMFConnection.GetWhereClauseSCL((int)Data.SCL.UNPRC);
                        CurrentFilter = "10";
                        // With no data value the query string becomes f=10 alone, which
                        // InitFilterSCL turns back into the empty SCL option, so this case
                        // survives a reload.
                        CurrentFilterData = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds a date filter from the radio buttons and checkboxes; an empty required textbox
        /// returns early, and text that DateTime.Parse cannot read throws into the catch. In both
        /// cases Filter stays unchanged and CurrentFilter stays empty.
        /// </summary>
        private void SetFilterDate()
        {
            try
            {
                if (rbSpecificDay.Checked)
                {
                    if (string.IsNullOrEmpty(this.tbSpecificDay.Text))
                    {
                        return;
                    }
                    // The parse happens before CurrentFilter is assigned, so a parse failure
                    // leaves no code behind; the stored ticks, for example those of a date parsed
                    // as midnight, are what InitFilterSpecificDate reads back.
                    Filter = IMFConnection.GetWhereClauseDate(DateTime.Parse(this.tbSpecificDay.Text));
                    CurrentFilter = "11";
                    CurrentFilterData = DateTime.Parse(this.tbSpecificDay.Text).Ticks.ToString();
                }
                else if (rbDateRange.Checked)
                {
                    // Both bounds are tested first; with only one box checked, one of the branches
                    // below runs, and with neither checked no filter is built.
                    if (cbDateFrom.Checked && cbDateTo.Checked)
                    {
                        if (string.IsNullOrEmpty(this.tbDateFrom.Text))
                        {
                            return;
                        }
                        if (string.IsNullOrEmpty(this.tbDateTo.Text))
                        {
                            return;
                        }
                        // Both dates are parsed before CurrentFilter is set, so a bad end date
                        // leaves no code; the start ticks go to d and the end ticks to d0.
                        Filter = IMFConnection.GetWhereClauseDateRange(DateTime.Parse(this.tbDateFrom.Text), DateTime.Parse(this.tbDateTo.Text));
                        CurrentFilter = "12";
                        CurrentFilterData = DateTime.Parse(this.tbDateFrom.Text).Ticks.ToString();
                        CurrentFilterData2 = DateTime.Parse(this.tbDateTo.Text).Ticks.ToString();
                    }
                    else if (cbDateFrom.Checked)
                    {
                        if (string.IsNullOrEmpty(this.tbDateFrom.Text))
                        {
                            return;
                        }
                        // Start-only range with code "13"; the end-only branch below uses code
                        // "14", matching InitFilterDateFrom and InitFilterDateTo.
                        Filter = IMFConnection.GetWhereClauseDateFrom(DateTime.Parse(this.tbDateFrom.Text));
                        CurrentFilter = "13";
                        CurrentFilterData = DateTime.Parse(this.tbDateFrom.Text).Ticks.ToString();
                    }
                    else if (cbDateTo.Checked)
                    {
                        if (string.IsNullOrEmpty(this.tbDateTo.Text))
                        {
                            return;
                        }
                        Filter = IMFConnection.GetWhereClauseDateTo(DateTime.Parse(this.tbDateTo.Text));
                        CurrentFilter = "14";
                        CurrentFilterData = DateTime.Parse(this.tbDateTo.Text).Ticks.ToString();
                    }
                }
            }
            catch
            {
                // Bulletproofing.
            }
        }

        /// <summary>
        /// Returns the active filter as query parameters; for a header-value pair with name "X" and
        /// value "a b" the result is "f=9&amp;d=X&amp;d0=a+b", because Server.UrlEncode writes a
        /// space as "+". It returns an empty string when the filter is inactive, has no code, or
        /// its code is not numeric.
        /// </summary>
        public string GetFilterForQuery()
        {
            if (FilterActive && !string.IsNullOrEmpty(CurrentFilter))
            {
                try
                {
                    int f = int.Parse(CurrentFilter);
                    string qry = "f=" + f.ToString();
                    if (!string.IsNullOrEmpty(CurrentFilterData))
                    {
                        qry += "&d=" + Server.UrlEncode(CurrentFilterData);
                    }
                    if (!string.IsNullOrEmpty(CurrentFilterData2))
                    {
                        qry += "&d0=" + Server.UrlEncode(CurrentFilterData2);
                    }

                    return qry;
                }
                catch
                {
                }
            }
            return string.Empty;
        }

#region General Handlers
        /// <summary>
        /// Gives the host access to the control's filter button.
        /// </summary>
        public MELSALIAImageButton GetFilterBtn()
        {
            return FilterBtn;
        }

        /// <summary>
        /// Gives the host access to the control's close button.
        /// </summary>
        public MELSALIAImageButton GetCloseBtn()
        {
            return CloseBtn;
        }
#endregion
    }
}
