namespace GarbeLix.Moderator
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    
    /// <summary>
    ///A control for viewing details of an email.
    ///</summary>
    /// <seealso cref="GarbeLix.Moderator.BaseControl" />
    public partial class EmailSummaryControl : BaseControl
    {
                
        /// <summary>
        /// Handles the ItemDataBound event of the AttachmentRepeater control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterItemEventArgs"/> instance containing the event data.</param>
        protected void AttachmentRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var uriResolver = new UriResolver();
            var item = e.Item;
            
            // Header, footer and separator rows have no attachment as their DataItem, so they are
            // skipped.
            switch (item.ItemType) 
            {
                case ListItemType.AlternatingItem:
                case ListItemType.Item:
                    var attachment = (EmailAttachment)item.DataItem;
                    // Get a label and set it's text to the item name
                    var href = (HyperLink)item.FindControl("lnkAttachment");
                    var pnlDetails = (Panel)item.FindControl("pnlDetails");
                    var lblContentNotAvailable = (Label)item.FindControl("lblContentNotAvailable");
                    var tbName = (TextBox)item.FindControl("tbName");
                    var tbSize = (TextBox)item.FindControl("tbSize");
                    var tbMediaType = (TextBox)item.FindControl("tbMediaType");
                    var btnOK = (Button)item.FindControl("OKBtn");
                    
                    href.Text = System.Web.HttpUtility.HtmlEncode(attachment.Name);
                    href.ToolTip = Convert.ToString(this.GetLocalResourceObject("AttachmentToolTip")); 
                    href.NavigateUrl = uriResolver.Modify("AttachmentSource.aspx", "attachmentId", attachment.UniqueId.ToString());
                    // The window name includes the attachment id, so each attachment opens in its
                    // own browser window, and opening the same one again reuses that window.
                    href.Target = "Attachment" + attachment.UniqueId;
                    tbName.Text = attachment.Name;
                    // For example, a SizeInBytes of 2048 gives "2048 bytes" under
                    // Conversions.Culture.
                    tbSize.Text = string.Format(Conversions.Culture, "{0} bytes", attachment.SizeInBytes);
                    tbMediaType.Text = attachment.MediaType;

                    // Each of the two listed cases shows the details panel and the not-available
                    // label and hides the link; any other DetailsCase value, None included, leaves
                    // the markup defaults, so the link stays visible.
                    switch (this.DetailsCase)
                    {
                        case ExpansionCase.UnknownOnly:
                        case ExpansionCase.Always:
                            pnlDetails.Visible = true;
                            lblContentNotAvailable.Visible = true;
                            href.Visible = false;
                            break;
                    }
                    
                    // The handler is attached during data binding and the control has view state
                    // off, so it only exists on requests that bind the repeater again; on a
                    // postback without rebinding, the OK click may not reach it.
                    btnOK.Click += (sender1, e1) =>
                        {
                            switch (this.DetailsCase)
                            {
                                case ExpansionCase.None:
                                case ExpansionCase.UnknownOnly:
                                case ExpansionCase.Always:
                                    pnlDetails.Visible = false;
                                    lblContentNotAvailable.Visible = false;
                                    href.Visible = true;
                                    break;
                            }
                        };

                    break;
            }
        }
        
    }
}
