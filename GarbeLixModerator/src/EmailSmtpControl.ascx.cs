/*
 * Shows the SMTP envelope of an email during PreRender: the connecting IP, the EHLO name and the
 * sender go straight into text boxes. The recipient list is shown and bound only for users holding
 * the MdrEmailIpUser right. Binding RecipientGrid raises the row handler, which writes each
 * recipient's string form into that row's text box.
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

namespace GarbeLix.Moderator
{
    /// <summary>
    /// The Email SMTP control.
    /// </summary>
    public partial class EmailSmtpControl : EmailDetailsBaseControl
    {
        /// <summary>
        /// The class-level log.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof (EmailSmtpControl));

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
                if (EmailInfo == null)
                    return;

                tbIP.Text = EmailInfo.IP;
                tbEHLO.Text = EmailInfo.EHLO;
                tbSender.Text = EmailInfo.Sender;
                // Visibility doubles as the permission result: when the bit is clear the panel is
                // hidden and the grid is never bound, so no recipient data is rendered.
                pnlRecipient.Visible = (UserInfo.Rights & (int) UserRights.MdrEmailIpUser) != 0;
                if (pnlRecipient.Visible)
                {
                    RecipientGrid.DataSource = EmailInfo.Recipients;
                    RecipientGrid.DataBind();
                }
            }
            finally
            {
                log.Debug("<< Page_PreRender");
            }
        }

        protected void RecipientGrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            // Only data rows carry a recipient; the item's ToString value is shown unchanged.
            if (row.RowType == DataControlRowType.DataRow)
            {
                TextBox tbRecipient = row.FindControl("tbRecipient") as TextBox;
                if (tbRecipient != null)
                {
                    tbRecipient.Text = row.DataItem.ToString();
                }
            }
        }
    }
}
