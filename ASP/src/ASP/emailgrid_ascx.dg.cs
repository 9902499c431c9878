// The grid the page class builds (its column templates, header style and hidden pager are in
// emailgrid_ascx.cs); the sort and row events go to GridControl's handlers.
namespace ASP
{
    public partial class emailgrid_ascx
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView __BuildControldg()
        {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            this.dg = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "dg";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.AllowSorting = true;
            // Rows are keyed by EmailID: GridControl reads the ticked rows' keys (DataKeys[i][0]).
            @__ctrl.DataKeyNames = new string[] { "EmailID" };
            @__ctrl.CssClass = "grid";
            this.__BuildControl__control11(@__ctrl.PagerSettings);
            this.__BuildControl__control12(@__ctrl.Columns);
            this.__BuildControl__control56(@__ctrl.HeaderStyle);
            @__ctrl.Sorting += new global::System.Web.UI.WebControls.GridViewSortEventHandler(this.SortGridView);
            @__ctrl.RowDataBound += new global::System.Web.UI.WebControls.GridViewRowEventHandler(this.GridViewRowDataBound);
            return @__ctrl;
        }
    }
}
