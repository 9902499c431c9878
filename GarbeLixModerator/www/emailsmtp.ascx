<%@ Control Language="C#" Inherits="GarbeLix.Moderator.EmailSmtpControl" EnableViewState="false" %>

<div class="group">
<h1>SMTP Protocol</h1>
<table>
    <tr>
        <td class="label"><asp:Label ID="lblIP" runat="server" Text="IP Address" meta:resourcekey="lblIPResource1"></asp:Label></td>
        <td><asp:TextBox ID="tbIP" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbIPResource1"></asp:TextBox></td>
    </tr>
    <tr>
        <td class="label"><asp:Label ID="lblEHLO" runat="server" Text="HELO/EHLO" meta:resourcekey="lblEHLOResource1"></asp:Label></td>
        <td><asp:TextBox ID="tbEHLO" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbEHLOResource1"></asp:TextBox></td>
    </tr>
    <tr>
        <td class="label"><asp:Label ID="lblSender" runat="server" Text="Sender" meta:resourcekey="lblSenderResource1"></asp:Label></td>
        <td><asp:TextBox ID="tbSender" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbSenderResource1"></asp:TextBox></td>
    </tr>
</table>
</div>

<asp:Panel ID="pnlRecipient" runat="server" CssClass="group2" meta:resourcekey="pnlRecipientResource1">
<h1>Recipients</h1>
<asp:GridView ID="RecipientGrid" runat="server" AutoGenerateColumns="False" GridLines="None" ShowHeader="False" OnRowDataBound="RecipientGrid_RowDataBound" meta:resourcekey="RecipientGridResource1">
    <Columns>
        <asp:TemplateField meta:resourcekey="TemplateFieldResource1">
            <ItemTemplate>
                <asp:TextBox ID="tbRecipient" runat="server" ReadOnly="True" CssClass="s" meta:resourcekey="tbRecipientResource1"></asp:TextBox>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
</asp:Panel>
