/*
 * Lists the headers of the current email in a grid. At PreRender the inherited EmailInfo's
 * HeaderPairs are bound to HeaderGrid. Each data row then shows its header name, turned into a
 * display name by the inherited HeaderToFriendlyName, and its value in a text box.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using GarbeLix.Data;
using log4net;


namespace GarbeLix.Moderator
{
    /// <summary>
    /// Emails Header Control
    /// </summary>
    public partial class EmailHeadersControl : EmailDetailsBaseControl
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EmailHeadersControl));
        protected GridView HeaderGrid;

        protected void Page_PreRender(object sender, EventArgs e)
        {
            log.Debug(">> Page_PreRender");
            try
            {
                // Nothing is bound when EmailInfo is null, so the grid stays unbound.
                if (EmailInfo != null)
                {
                    HeaderGrid.DataSource = EmailInfo.HeaderPairs;
                    HeaderGrid.DataBind();
                }
            }
            finally
            {
                log.Debug("<< Page_PreRender");
            }
        }

        protected void HeaderGrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                Label lblHeader = row.FindControl("lblHeader") as Label;
                TextBox tbValue = row.FindControl("tbValue") as TextBox;
                // Header and Value are read by property name through DataBinder.Eval. A Label
                // writes its text without encoding, hence the HtmlEncode on the name.
                if (lblHeader != null) lblHeader.Text = Server.HtmlEncode(HeaderToFriendlyName(DataBinder.Eval(row.DataItem, "Header").ToString()));
                if (tbValue != null) tbValue.Text = DataBinder.Eval(row.DataItem, "Value").ToString();
            }
        }
    }
}
