<%@ Page Language="C#" Inherits="GarbeLix.Moderator.PageNotFound" MasterPageFile="~/login.master" Title="<%$ Resources:PageResource1.Title %>" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<div id="login">
    <table class="c">
    <tr><td><img id="product" src="images/Banner-468x60.gif" /></td></tr>
    <tr><td>
        <div id="loginbox">
            <div class="i">
                <h1><asp:Literal ID="lblTitle" runat="server" Text="<%$ Resources:lblTitleResource1.Text %>" /></h1>
                <p><asp:Literal ID="lblMessage" runat="server" Text="<%$ Resources:lblMessageResource1.Text %>" /></p>
            </div>
            <p><a href="login.aspx"><asp:Literal ID="lblLogin" runat="server" Text="<%$ Resources:lnkLoginResource1.Text %>" /></a></p>
        </div>
    </td></tr>
    </table>
</div>
</asp:Content>
