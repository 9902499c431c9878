/*
 * Fills the Summary tab of an email's details view during PreRender: header fields, SCL and body
 * are copied from EmailInfo, most of them read through a cast to EmailRecord, and the attachments
 * are bound to a repeater. With no email or no attachments, the repeater is hidden and a
 * no-attachments panel is shown instead. The item handler gives each attachment a link and an OK
 * button that pass its details panel's client ID to the client script changeToVisible. It also
 * fills the name, the media type and a size text chosen by magnitude.
 */
using System;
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
    /// The Email Summary control.
    /// </summary>
    public partial class EmailSummaryControl : EmailDetailsBaseControl
    {
        /// <summary>
        /// The class-level log.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof (EmailSummaryControl));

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
                // With no email loaded, the text boxes keep their markup values and only the
                // attachment area is switched to its empty state.
                if (EmailInfo == null)
                {
                    AttachmentRepeater.Visible = false;
                    pnlNoAttachments.Visible = true;
                    return;
                }

                // Every header field is copied only when non-null, so a missing value leaves the
                // markup text; JobTime is shown in server local time as short date, a space, then
                // short time.
                if (((EmailRecord) EmailInfo).JobTime != null)
                    tbDateTime.Text = ((EmailRecord) EmailInfo).JobTime.Value.ToLocalTime().ToShortDateString() + " "
                                      + ((EmailRecord) EmailInfo).JobTime.Value.ToLocalTime().ToShortTimeString();

                if (((EmailRecord) EmailInfo).FromHdr != null)
                    tbFrom.Text = ((EmailRecord) EmailInfo).FromHdr;
           
                if (((EmailRecord) EmailInfo).ToHdr != null)
                    tbTo.Text = ((EmailRecord) EmailInfo).ToHdr;
            
                if (EmailInfo.CCHdr != null)
                    tbCc.Text = EmailInfo.CCHdr;
            
                if (((EmailRecord) EmailInfo).SubjectHdr != null)
                    tbSubject.Text = ((EmailRecord) EmailInfo).SubjectHdr;

                if (((EmailRecord) EmailInfo).SCL != null)
                    tbSCL.Text = Server.HtmlEncode(SCLToText(((EmailRecord) EmailInfo).SCL.Value));

                if (EmailInfo.Body != null)
                    tbBody.Text = EmailInfo.Body;

                // An empty attachment list takes the same path as a missing email, hiding the
                // repeater and showing the empty panel.
                if (EmailInfo.Attachments.Count > 0)
                {
                    AttachmentRepeater.DataSource = EmailInfo.Attachments;
                    AttachmentRepeater.DataBind();
                }
                else
                {
                    AttachmentRepeater.Visible = false;
                    pnlNoAttachments.Visible = true;
                }
            }
            finally
            {
                log.Debug("<< Page_PreRender");
            }
        }

        protected void AttachmentRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem item = e.Item;

            if ((item.ItemType == ListItemType.Item) ||
                (item.ItemType == ListItemType.AlternatingItem))
            {
                HyperLink lnkAttachment = item.FindControl("lnkAttachment") as HyperLink;
                TextBox tbName = item.FindControl("tbName") as TextBox;
                TextBox tbMediaType = item.FindControl("tbMediaType") as TextBox;
                TextBox tbSize = item.FindControl("tbSize") as TextBox;
                Panel pnlDetails = item.FindControl("pnlDetails") as Panel;
                Button btnOK = item.FindControl("OKBtn") as Button;

                if (lnkAttachment != null)
                {
                    // The link text is HTML-encoded because a HyperLink renders its Text raw; the
                    // navigate URL runs the script rather than leaving the page.
                    lnkAttachment.Text = Server.HtmlEncode(DataBinder.Eval(item.DataItem, "Name").ToString());

                    if (pnlDetails != null)
                    {
                        lnkAttachment.NavigateUrl = "javascript:changeToVisible('" + pnlDetails.ClientID + "')";
                    }

                    if (btnOK != null)
                    {
                        // Returning false from the client click stops the button from posting
                        // back, so a click only runs the script.
                        btnOK.OnClientClick = "changeToVisible('" + pnlDetails.ClientID + "'); return false;";
                    }
                }

                if (tbName != null)
                {
                    tbName.Text = DataBinder.Eval(item.DataItem, "Name").ToString();
                }

                if (tbMediaType != null)
                {
                    tbMediaType.Text = DataBinder.Eval(item.DataItem, "MediaType").ToString();
                }

                if (tbSize != null)
                {
                    // Thresholds are strict: exactly 1,048,576 bytes falls to the KB branch and
                    // shows as 1024 KB, and exactly 1024 bytes falls to the bytes branch.
                    int size = Convert.ToInt32(DataBinder.Eval(item.DataItem, "Size"));
                    if (size > (1024*1024))
                    {
                        // The singular test uses integer division while the shown value is a
                        // float. For 1,572,864 bytes the test gives 1, so size.mb.1 is used with
                        // 1.5; for 3,145,728 bytes it gives 3, so size.mb is used with 3.0. Each
                        // format receives both the scaled value and the raw byte count.
                        if ((size/1024/1024) == 1)
                        {
                            tbSize.Text = string.Format(GetLocalStringResource("size.mb.1").ToString(),
                                                        (size/1024f/1024f),
                                                        size);
                        }
                        else
                        {
                            tbSize.Text = string.Format(GetLocalStringResource("size.mb").ToString(),
                                                        (size/1024f/1024f),
                                                        size);
                        }
                    }
                    else if (size > 1024)
                    {
                        // The same rule applies to KB: 1536 bytes gives 1536/1024 = 1, so
                        // size.kb.1 is used with 1.5.
                        if ((size/1024) == 1)
                        {
                            tbSize.Text = string.Format(GetLocalStringResource("size.kb.1").ToString(),
                                                        (size/1024f),
                                                        size);
                        }
                        else
                        {
                            tbSize.Text = string.Format(GetLocalStringResource("size.kb").ToString(),
                                                        (size/1024f),
                                                        size);
                        }
                    }
                    else if (size >= 0)
                    {
                        // Only a count of exactly 1 takes the singular resource; zero uses the
                        // plural form.
                        if (size == 1)
                        {
                            tbSize.Text = string.Format(GetLocalStringResource("size.bytes.1").ToString(),
                                                        size);
                        }
                        else
                        {
                            tbSize.Text = string.Format(GetLocalStringResource("size.bytes").ToString(),
                                                        size);
                        }
                    }
                    else
                    {
                        // A negative size has no scale to show, so a fixed unknown text is used.
                        tbSize.Text = GetLocalStringResource("size.unknown").ToString();
                    }
                }
            }
        }
    }
}
