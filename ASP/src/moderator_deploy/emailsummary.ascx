<%@ Control Language="C#" Inherits="GarbeLix.Moderator.EmailSummaryControl" EnableViewState="false" %>

<div class="group">
<h1>Headers</h1>
   
<table>
    
    <tr>
        <td class="label"><asp:Label ID="lblFrom" runat="server" Text="From" meta:resourcekey="lblFromResource1"></asp:Label></td>
        <td><asp:TextBox ID="tbFrom" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbFromResource1"></asp:TextBox></td>
        <td class="label2"><asp:Label ID="lblDateTime" runat="server" Text="Date/Time" meta:resourcekey="lblDateTimeResource1"></asp:Label></td>
        <td><asp:TextBox ID="tbDateTime" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbDateTimeResource1"></asp:TextBox></td>
    </tr>
    <tr>
        <td class="label"><asp:Label ID="lblTo" runat="server" Text="To" meta:resourcekey="lblToResource1"></asp:Label></td>
        <td><asp:TextBox ID="tbTo" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbToResource1"></asp:TextBox></td>
    </tr>
    <tr>
        <td class="label"><asp:Label ID="lblCc" runat="server" Text="Cc" meta:resourcekey="lblCcResource1"></asp:Label></td>
        <td><asp:TextBox ID="tbCc" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbCcResource1"></asp:TextBox></td>
        <td class="label2"><asp:Label ID="lblSCL" runat="server" Text="SCL" meta:resourcekey="lblSCLResource1"></asp:Label></td>    
        <td><asp:TextBox ID="tbSCL" runat="server" ReadOnly="True" CssClass="scl" meta:resourcekey="tbSCLResource1"></asp:TextBox></td>
    </tr>
    <tr>
        <td class="label"><asp:Label ID="lblSubject" runat="server" Text="Subject:" meta:resourcekey="lblSubjectResource1"></asp:Label></td>
        <td colspan="3"><asp:TextBox ID="tbSubject" runat="server" ReadOnly="True" CssClass="subject" meta:resourcekey="tbSubjectResource1"></asp:TextBox></td>
    </tr>
</table>
</div>

<div class="group2">
<h1>Attachments</h1>
<div class="attachments">
<asp:Repeater ID="AttachmentRepeater" runat="server" OnItemDataBound="AttachmentRepeater_ItemDataBound">
    <ItemTemplate>
        <asp:HyperLink ID="lnkAttachment" runat="server" CssClass="attachment" meta:resourcekey="lnkAttachmentResource1"></asp:HyperLink>
        <asp:Panel ID="pnlDetails" runat="server" CssClass="attachmentdetails" meta:resourcekey="pnlDetailsResource1">
            <div class="middle">
            <h1>Attachment Details</h1>
            <table>
                <tr>
                    <td class="label"><asp:Label ID="lblName" runat="server" Text="Name:" meta:resourcekey="lblNameResource1"></asp:Label></td>
                    <td><asp:TextBox ID="tbName" runat="server" ReadOnly="True" meta:resourcekey="tbNameResource1"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="label"><asp:Label ID="lblMediaType" runat="server" Text="Media Type:" meta:resourcekey="lblMediaTypeResource1"></asp:Label></td>
                    <td><asp:TextBox ID="tbMediaType" runat="server" ReadOnly="True" meta:resourcekey="tbMediaTypeResource1"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="label"><asp:Label ID="lblSize" runat="server" Text="Size:" meta:resourcekey="lblSizeResource1"></asp:Label></td>
                    <td><asp:TextBox ID="tbSize" runat="server" ReadOnly="True" meta:resourcekey="tbSizeResource1"></asp:TextBox></td>
                </tr>
                <tr>
                    <td colspan="2"><asp:Label ID="lblContentNotAvailable" runat="server" Text="Attachment content is not available." meta:resourcekey="lblContentNotAvailableResource1"></asp:Label></td>
                </tr>
            </table>
            <asp:Button ID="OKBtn" runat="server" Text="OK" meta:resourcekey="OKBtnResource1" />
            </div>
        </asp:Panel>
    </ItemTemplate>
</asp:Repeater>
</div>
<asp:Panel ID="pnlNoAttachments" runat="server" Visible="False" CssClass="b" meta:resourcekey="pnlNoAttachmentsResource1">
    <asp:Label ID="lblNoAttachments" runat="server" Text="No attachments." meta:resourcekey="lblNoAttachmentsResource1"></asp:Label>
</asp:Panel>
</div>

<div class="group2">
<h1>Body</h1>

<asp:TextBox ID="tbBody" runat="server" TextMode="MultiLine" Rows="20" ReadOnly="True" CssClass="w" meta:resourcekey="tbBodyResource1"></asp:TextBox>        

</div>
