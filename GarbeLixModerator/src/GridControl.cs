/*
 * Generic base for a paged, sortable GridView user control. The subclass supplies the grid, a
 * pager navigator and a RecordReader that returns one page of records. Sort column, direction,
 * current page and total pages live in ViewState; on the first request they are seeded from the
 * sort, dir and p query parameters or from the constructor defaults. BindData reads a page through
 * RecordReader with the subclass's order and where text, then recomputes the page count and pager
 * state. It runs in PreRender on the first request and again from sort and pager events. Checked
 * rows are tracked by upper-cased data key and re-checked as rows bind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace GarbeLix.Moderator
{
    public abstract class GridControl<T> : SecureControl
    {
        /// <summary>
        /// Set by BindData. PreRender reads it so that a grid already bound by the subclass or an
        /// event is not bound twice.
        /// </summary>
        protected bool bDataBounded;
        private string storedproc;
        private bool HasCheckboxes = true;
        private string InitialSortField;
        private bool InitialSortDesc;
        private readonly string HighlightedCssClass = "highlighted";
        /// <summary>
        /// Upper-cased data keys of the selected rows. Null means no selection is known, and then
        /// RowDataBound leaves checkboxes untouched.
        /// </summary>
        private List<string> SelectedID = null;
        protected abstract GridView datagrid { get; }
        protected abstract INavigator navigator { get; }

        /// <summary>
        /// Implemented by the subclass. It must return the records of the given 1-based page and
        /// set totalRecords to the count across all pages, which BindData uses to compute
        /// TotalPages.
        /// </summary>
        protected abstract List<T> RecordReader(int currentPage, int pageSize, out Int32 totalRecords, string orderByClause, string whereClause);

        #region public-properties
        protected string OrderBy
        {
            // Until a value is stored, the constructor's initial sort field applies.
            get { if (ViewState["OrderBy"] == null) return InitialSortField; else return (string)ViewState["OrderBy"]; }
            set { ViewState["OrderBy"] = value; }
        }

        protected string OrderDir
        {
            // Until a value is stored, the constructor flag decides the direction. BindData and
            // Page_Load store only the upper-case forms "ASC" and "DESC".
            get { if (ViewState["OrderDir"] == null) return (InitialSortDesc ? "DESC" : "ASC"); else return (string)ViewState["OrderDir"]; }
            set { ViewState["OrderDir"] = value; }
        }

        protected int CurrentPageNumber
        {
            // Defaults to 1, so pages are numbered from 1.
            get { if (ViewState["CurrentPageNumber"] != null) return Convert.ToInt32(ViewState["CurrentPageNumber"]); else return 1; }
            set { ViewState["CurrentPageNumber"] = value; }
        }

        protected int TotalPages
        {
            get { if (ViewState["TotalPages"] != null) return Convert.ToInt32(ViewState["TotalPages"]); else return 1; }
            set { ViewState["TotalPages"] = value; }
        }
        #endregion public-properties

        /// <summary>
        /// The two arguments are the defaults that OrderBy and OrderDir return before ViewState
        /// holds anything.
        /// </summary>
        public GridControl(string InitialSortField, bool InitialSortDesc)
        {
            this.InitialSortField = InitialSortField;
            this.InitialSortDesc = InitialSortDesc;
        }


        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Subscribing in OnInit attaches the pager handler before postback events are raised.
            // Without a navigator the control gets no paging events.
            if (navigator != null)
            {
                navigator.PagerButtonClick += new CommandEventHandler(PagerButtonClick);
            }
        }

        protected void SetStoredProc(string storedproc)
        {
            this.storedproc = storedproc;
        }


        /// <summary>
        /// On the first request the sort name is accepted only if it matches a column's
        /// SortExpression, and dir only as asc or desc. A non-numeric p is ignored. p is not
        /// range-checked here; BindData clamps it after reading.
        /// </summary>
        protected virtual void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string so = Request.QueryString["sort"];
                string dir = Request.QueryString["dir"];
                if (so != null && IsValidSortExpression(so))
                    OrderBy = so;
                if (string.Compare(dir, "asc", true) == 0 || string.Compare(dir, "desc", true) == 0)
                    OrderDir = dir.ToUpper();
                if(Request.QueryString["p"] != null)
                {
                    try
                    {
                        CurrentPageNumber = Convert.ToInt32(Request.QueryString["p"]);
                    }
                    catch
                    { }
                }
                SetSelectedIDList();
            }
            else 
            {
                // datagrid handles viewstate with sort/pagechange
                // but we need it to retain selected items for each change of sort expression and/or page number
                if (HasCheckboxes)
                    SetSelectedIDArray();
            }
        }

        protected virtual void Page_PreRender(object sender, EventArgs e)
        {
            // On a postback the grid restores itself from its own view state. It is rebound only
            // by the sort and pager handlers, which call BindData.
            if (!bDataBounded && !IsPostBack)
            {
                BindData((string)null);
            }
        }


        private void DisableDataGridViewState(GridView dg)
        {
            foreach (GridViewRow row in dg.Rows)
            {
                bool bDisableRowViewState = true;
                foreach (TableCell cell in row.Cells)
                {
                    bool bDisableCellViewState = true;
                    foreach (Control ctrl in cell.Controls)
                    {
                        if ((ctrl is LinkButton && (!string.IsNullOrEmpty(((LinkButton)ctrl).CommandName) || !string.IsNullOrEmpty(((LinkButton)ctrl).CommandArgument))) ||
                            (ctrl is Button && (!string.IsNullOrEmpty(((Button)ctrl).CommandName) || !string.IsNullOrEmpty(((Button)ctrl).CommandArgument))) ||
                            (ctrl is ImageButton && (!string.IsNullOrEmpty(((ImageButton)ctrl).CommandName) || !string.IsNullOrEmpty(((ImageButton)ctrl).CommandArgument))))
                        {
                            bDisableCellViewState = false;
                            bDisableRowViewState = false;
                        }
                        else
                        {
                            ctrl.EnableViewState = false;
                        }
                    }
                    if (bDisableCellViewState)
                    {
                        cell.EnableViewState = false;
                    }
                }
                if( bDisableRowViewState)
                {
                    row.EnableViewState = false;
                }
            }
        }

        /* Sort / filter / page functions */

        #region sort
        protected bool IsValidSortExpression(string sortexpression)
        {
            // validate sortexpression
            if (string.IsNullOrEmpty(sortexpression))
                return true;

            // Checks against the grid's own column sort expressions, ignoring case. An empty or
            // null name counts as valid.
            for (int i = 0; i < datagrid.Columns.Count; i++)
            {
                if (string.Compare(datagrid.Columns[i].SortExpression, sortexpression, true) == 0)
                    return true;
            }
            return false;
        }


        protected void BindData()
        {
            // Passing null keeps the current sort field and direction.
            BindData((string)null);
        }


        /// <summary>
        /// Reads records from database and bind them to the grid
        /// parameters:
        ///  SortExpression - field name used to sort rows. change sort direction if nothing specified.
        /// </summary>
        private void BindData(string SortExpression)
        {
            // An invalid name skips the whole bind, so the grid keeps its previous rows.
            if (IsValidSortExpression(SortExpression))
            {
                if (SortExpression != null)
                {
                    // Clicking a new column sorts it ascending. Clicking the current column flips
                    // the direction. For example, two clicks on the same header go from ASC to
                    // DESC and back.
                    if (string.Compare(SortExpression, OrderBy, true) != 0)
                    {
                        OrderBy = SortExpression;
                        OrderDir = "ASC";
                    }
                    else
                    {
                        OrderDir = string.Compare(OrderDir, "DESC", true) == 0 ? "ASC" : "DESC";
                    }
                }
                UpdateColumnHeaders(datagrid);

                // read records
                Int32 totalRecords;
                // The records are read with the page number as stored before the clamping below.
                // The clamp only affects the pager text and later requests.
                List<T> lst = RecordReader(CurrentPageNumber, datagrid.PageSize, out totalRecords, GetOrderText(), GetWhereClause());
                datagrid.DataSource = lst;
                datagrid.DataBind();
                bDataBounded = true;

                // determine total pages based on count
                TotalPages = (totalRecords + datagrid.PageSize - 1) / datagrid.PageSize;
                if (TotalPages < CurrentPageNumber)
                    CurrentPageNumber = TotalPages;
                if (CurrentPageNumber <= 1) 
                    CurrentPageNumber = 1;

                // update pager
                navigator.PageNumber = Server.HtmlEncode(string.Format(navigator.PageNumberFormat, CurrentPageNumber, TotalPages));
                navigator.RecordCount = Server.HtmlEncode(string.Format(navigator.RecordNumberFormat, totalRecords));
                UpdatePagerControls();
            }
        }


        private void UpdateColumnHeaders(GridView dg)
        {
            foreach (DataControlField dgc in dg.Columns)
            {
                // Any arrow image left from an earlier bind is removed first, so repeated binds do
                // not stack images in the header.
                dgc.HeaderText = Regex.Replace(dgc.HeaderText, @"<img\s[^<]*>", string.Empty);
                Match m = Regex.Match(dgc.HeaderText, @"<br\s*(/)?>", RegexOptions.IgnoreCase);
                // For a header containing a line break, the arrow is inserted before the first
                // <br>. For example, "From<br/>Addr" sorted ascending becomes "From <img
                // …up.gif…><br/>Addr". Headers without a break get the arrow appended at the end.
                if (m.Success)
                {
                    if (string.Compare(dgc.SortExpression, OrderBy, true) == 0)
                    {
                        // Only the exact text "ASC" shows the up arrow; any other value shows the
                        // down arrow.
                        if (OrderDir == "ASC")
                            dgc.HeaderText = dgc.HeaderText.Insert(m.Index," <img src=\"images/up.gif\" border=\"0\">");
                        else
                            dgc.HeaderText = dgc.HeaderText.Insert(m.Index," <img src=\"images/down.gif\" border=\"0\">");
                    }
                }
                else
                {
                    if (string.Compare(dgc.SortExpression, OrderBy, true) == 0)
                    {
                        if (OrderDir == "ASC")
                            dgc.HeaderText += " <img src=\"images/up.gif\" border=\"0\">";
                        else
                            dgc.HeaderText += " <img src=\"images/down.gif\" border=\"0\">";
                    }
                }
            }
        }


        protected void SortGridView(object sender, GridViewSortEventArgs e)
        {
            // Wired to the grid's Sorting event. The clicked expression goes through BindData's
            // toggle logic.
            BindData(e.SortExpression);
        }

        #endregion sort

        #region filter

        /// <summary>
        /// Subclasses override these two to supply where and order text for RecordReader. Null
        /// means no filter or the default order.
        /// </summary>
        protected virtual string GetWhereClause()
        {
            return null;
        }

        protected virtual string GetOrderText()
        {

            return null;
        }


        protected virtual string GetFilter()
        {
            
            // Always starts with the page number, then adds sort and dir in lower case. Selected
            // IDs are joined with commas under s, the form SetSelectedIDList reads back. For
            // example: "p=2&sort=jobtime&dir=desc&s=A1,B2".
            string f = "p=" + CurrentPageNumber.ToString();
            if (IsValidSortExpression(OrderBy))
                f += "&sort=" + Server.UrlEncode(OrderBy.ToLower());
            if (OrderDir == "DESC" || OrderDir == "ASC")
                f += "&dir=" + Server.UrlEncode(OrderDir.ToLower());
            List<string> sl = GetSelectedIDs();
            if (sl != null && sl.Count > 0)
            {
                f += "&s=";
                for (int i = 0; i < sl.Count; i++)
                {
                    if (i > 0)
                        f += ",";
                    f += sl[i].ToString();
                }
            }
            return f;
        }

        protected bool IsValidSortDirection(string SortDirection)
        {
            return (string.Compare(SortDirection, "ASC", true) == 0) || (string.Compare(SortDirection, "DESC", true) == 0);
        }

        protected void FilterStringAppend(StringBuilder b, string param, string value)
        {
            // A null value is skipped, but an empty string is still written as "param=". Values
            // are URL-encoded, and a separator is added only when the builder already holds text.
            if (!string.IsNullOrEmpty(param) && value != null)
            {
                if (b.Length > 0)
                    b.Append("&");
                b.Append(string.Format("{0}={1}", param, Server.UrlEncode(value)));
            }
        }

        protected void SetFilter(string param, DropDownList ddl)
        {
            try
            {
                // Setting a value that is not in the list throws. The catch then assigns null
                // instead.
                if (Request.QueryString[param] != null)
                    ddl.SelectedValue = Request.QueryString[param];
            }
            catch
            {
                ddl.SelectedValue = null;
            }
        }

        protected void SetFilter(string param, TextBox tb)
        {
            // A missing parameter leaves the text box as it was.
            if (Request.QueryString[param] != null)
                tb.Text = Request.QueryString[param];
        }
        #endregion filter


        #region pagenav
        private void UpdatePagerControls()
        {
            if (navigator != null)
            {
                // First and previous show only past page 1; next and last show only before the
                // final page. With a single page all four are hidden.
                if (CurrentPageNumber > 1)
                {
                    navigator.FirstButtonVisible = true;
                    navigator.PrevButtonVisible = true;
                }
                else
                {
                    navigator.FirstButtonVisible = false;
                    navigator.PrevButtonVisible = false;
                }

                if (CurrentPageNumber < TotalPages)
                {
                    navigator.NextButtonVisible = true;
                    navigator.LastButtonVisible = true;
                }
                else
                {
                    navigator.NextButtonVisible = false;
                    navigator.LastButtonVisible = false;
                }
            }
        }

        private void PagerButtonClick(object sender, CommandEventArgs e)
        {
            // Only the "page" command is handled. Next and previous stay inside 1..TotalPages, and
            // any other argument is read as a page number and ignored when out of range.
            if (e.CommandName == "page")
            {
                string page = (string)e.CommandArgument;
                switch (page)
                {
                    case "next":					//next page
                        if (CurrentPageNumber < TotalPages)
                            CurrentPageNumber += 1;
                        break;
                    case "prev":					//previous page
                        if (CurrentPageNumber > 1)
                            CurrentPageNumber -= 1;
                        break;
                    case "last":					//last page
                        CurrentPageNumber = TotalPages;
                        break;
                    default:					//specific page number
                        int p = Convert.ToInt32(e.CommandArgument);
                        if (p >= 1 && p <= TotalPages)
                            CurrentPageNumber = p;
                        break;
                }
                // Rebinding with a null sort keeps the current order while loading the new page.
                BindData((string)null);
            }
        }
        #endregion pagenav        


        #region selection
        protected int? GetSelectedID()
        {
            for (int i = 0; i < datagrid.Rows.Count; i++)
            {
                // Only a checkbox named chkSelect in the first cell counts. This method returns
                // the data key of the first checked row, converted to int, or null if none is
                // checked.
                CheckBox chk = datagrid.Rows[i].Cells[0].FindControl("chkSelect") as CheckBox;
                if (chk != null && chk.Checked)
                {
                    return Convert.ToInt32(datagrid.DataKeys[i][0]);
                }
            }
            return null;
        }
        protected String GetSelectedStringID()
        {
            for (int i = 0; i < datagrid.Rows.Count; i++)
            {
                CheckBox chk = datagrid.Rows[i].Cells[0].FindControl("chkSelect") as CheckBox;
                if (chk != null && chk.Checked)
                {
                    // Same search as GetSelectedID, but the key is returned as text.
                    return datagrid.DataKeys[i][0].ToString();
                }
            }
            return null;
        }

        protected int GetSelectedCount()
        {
            int i, iCount = 0;
            // Counts checked rows among those currently in the grid, which means only the shown
            // page.
            for (i = 0; i < datagrid.Rows.Count; i++)
            {
                CheckBox chk = datagrid.Rows[i].Cells[0].FindControl("chkSelect") as CheckBox;
                if (chk != null && chk.Checked)
                    iCount++;
            }

            return iCount;
        }

        private void SetSelectedIDList()
        {
            // Reads the comma-separated s parameter written by GetFilter and upper-cases each
            // entry to match how RowDataBound compares keys. Empty entries, such as the middle one
            // in "a,,b", are kept as empty strings.
            if (Request.QueryString["s"] != null)
            {
                string[] instr = Request.QueryString["s"].Split(',');
                SelectedID = new List<string>();
                foreach (string s in instr)
                {
                    try
                    {
                        SelectedID.Add(s.ToString().ToUpper());
                    }
                    catch { }
                }
            }
        }
        protected void SetSelectedIDArray()
        {
            if (HasCheckboxes)
            {
                // The list is rebuilt only from the rows posted back, so IDs selected on other
                // pages are dropped at this point.
                SelectedID =new List<string>();
                for (int i = 0; i < datagrid.Rows.Count; i++)
                {
                    CheckBox chk = datagrid.Rows[i].Cells[0].FindControl("chkSelect") as CheckBox;
                    if (chk != null && chk.Checked)
                    {
                        SelectedID.Add(datagrid.DataKeys[i][0].ToString().ToUpper());
                    }
                }
            }
            else
                throw new Exception("GridView does not contain checkboxes for first column.");
        }
        #endregion selection

        protected virtual  void GridViewRowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow r = e.Row;
            if (r.RowType == DataControlRowType.DataRow)
            {
                CheckBox chkSelect = r.FindControl("chkSelect") as CheckBox;
                // Rows are left unchanged when no selection list exists. Otherwise a row is
                // checked and given the highlighted class when the upper-cased value of its first
                // data key name is in the list.
                if (chkSelect != null && r != null && SelectedID != null)
                {
                    chkSelect.Checked = SelectedID.Contains(DataBinder.Eval(r.DataItem, datagrid.DataKeyNames[0]).ToString().ToUpper());
                    if (chkSelect.Checked)
                    {
                        r.CssClass = HighlightedCssClass;
                    }
                }
            }
        }

        protected List<string> GetSelectedIDs()
        {
            // Returns the stored list itself, which may be null before any selection is set.
            return SelectedID;
        }
    }
}
