<%@ Control Language="C#" Inherits="GarbeLix.Moderator.EmailFilterControl" ClassName="emailfilter_control" %>
<%@ Register Assembly="GarbeLixModeratorControls" Namespace="GarbeLix.Moderator.Controls" TagPrefix="glx" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<div class="filter">
<table class="filter">
    <tr>
        <td class="label"><asp:Label ID="lblFilterBy" runat="server" Text="Filter by" /></td>
        <td>
            <asp:DropDownList ID="ddlFilterBy" runat="server" onchange="showFilterFields();">
                <asp:ListItem Value="action" Text="Action" />
                <asp:ListItem Value="ip" Text="IP address" />
                <asp:ListItem Value="sender" Text="Sender" />
                <asp:ListItem Value="recipient" Text="Recipient" />
                <asp:ListItem Value="subject" Text="Subject" />
                <asp:ListItem Value="body" Text="Body" />
                <asp:ListItem Value="combined" Text="Subject or body" />
                <asp:ListItem Value="attachment" Text="Attachment name" />
                <asp:ListItem Value="pair" Text="Header value" />
                <asp:ListItem Value="scl" Text="SCL" />
                <asp:ListItem Value="date" Text="Date" />
            </asp:DropDownList>
        </td>
        <td>
            <span id="ff_action" class="filterfields">
                <asp:CheckBox ID="cbAccepted" runat="server" Text="Accepted" Checked="true" />
                <asp:CheckBox ID="cbRerouted" runat="server" Text="Rerouted" Checked="true" />
                <asp:CheckBox ID="cbDeleted" runat="server" Text="Deleted" Checked="true" />
                <asp:CheckBox ID="cbRejected" runat="server" Text="Rejected" Checked="true" />
            </span>
            <span id="ff_ip" class="filterfields">
                <asp:Label ID="lblFilterIPLabel" runat="server" Text="IP address" />
                <asp:TextBox ID="tbFilterIP" runat="server" />
            </span>
            <span id="ff_email" class="filterfields">
                <asp:Label ID="lblFilterEmailLabel" runat="server" Text="Address or *@domain" />
                <asp:TextBox ID="tbFilterEmail" runat="server" />
            </span>
            <span id="ff_text" class="filterfields">
                <asp:Label ID="lblFilterLabel" runat="server" Text="Words" />
                <asp:TextBox ID="tbFilterText" runat="server" />
                <asp:Label ID="lblUseQuotes" runat="server" CssClass="hint" Text="Put a phrase in quotes" />
            </span>
            <span id="ff_pair" class="filterfields">
                <asp:Label ID="lblFilterPairHeader" runat="server" Text="Header" />
                <asp:TextBox ID="tbFilterHeader" runat="server" />
                <asp:Label ID="lblFilterValue" runat="server" Text="Value" />
                <asp:TextBox ID="tbFilterValue" runat="server" />
            </span>
            <span id="ff_scl" class="filterfields">
                <asp:Label ID="lblSCL" runat="server" Text="SCL" />
                <asp:DropDownList ID="ddlSCL" runat="server">
                    <asp:ListItem Value="" Text="U (not processed)" />
                    <asp:ListItem Value="w" Text="W (white list)" />
                    <asp:ListItem Value="b" Text="B (black list)" />
                    <asp:ListItem Value="0" Text="0" />
                    <asp:ListItem Value="1" Text="1" />
                    <asp:ListItem Value="2" Text="2" />
                    <asp:ListItem Value="3" Text="3" />
                    <asp:ListItem Value="4" Text="4" />
                    <asp:ListItem Value="5" Text="5" />
                    <asp:ListItem Value="6" Text="6" />
                    <asp:ListItem Value="7" Text="7" />
                    <asp:ListItem Value="8" Text="8" />
                    <asp:ListItem Value="9" Text="9" />
                </asp:DropDownList>
            </span>
            <span id="ff_date" class="filterfields">
                <asp:RadioButton ID="rbSpecificDay" runat="server" GroupName="date" Text="Day" Checked="true" />
                <asp:TextBox ID="tbSpecificDay" runat="server" CssClass="date" />
                <glx:MELSALIAImageButton ID="SpecificDayBtn" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" />
                <asp:RadioButton ID="rbDateRange" runat="server" GroupName="date" Text="Range" />
                <asp:CheckBox ID="cbDateFrom" runat="server" Text="from" />
                <asp:TextBox ID="tbDateFrom" runat="server" CssClass="date" />
                <glx:MELSALIAImageButton ID="DateFromBtn" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" />
                <asp:CheckBox ID="cbDateTo" runat="server" Text="to" />
                <asp:TextBox ID="tbDateTo" runat="server" CssClass="date" />
                <glx:MELSALIAImageButton ID="DateToBtn" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" />
                <cc1:CalendarExtender ID="calSpecificDay" runat="server" TargetControlID="tbSpecificDay" PopupButtonID="SpecificDayBtn" />
                <cc1:CalendarExtender ID="calDateFrom" runat="server" TargetControlID="tbDateFrom" PopupButtonID="DateFromBtn" />
                <cc1:CalendarExtender ID="calDateTo" runat="server" TargetControlID="tbDateTo" PopupButtonID="DateToBtn" />
            </span>
        </td>
        <td class="nowrap">
            <glx:MELSALIAImageButton ID="FilterBtn" runat="server" ToolTip="Apply the filter" OnClientClick="return checkFilter();" OnClick="FilterBtn_OnClick" />
            <glx:MELSALIAImageButton ID="CloseBtn" runat="server" ToolTip="Clear the filter" OnClick="ClearBtn_OnClick" />
        </td>
    </tr>
</table>

<div id="filterErrAction" class="popup">
    <h1><asp:Label ID="lblFilterErrorEMLAction" runat="server" Text="Filter error" /></h1>
    <p><asp:Label ID="lblInvalidEMLAction" runat="server" Text="Tick at least one action." /></p>
    <asp:Button ID="OKBtn5" runat="server" Text="OK" UseSubmitBehavior="false" OnClientClick="changeToVisible('filterErrAction'); return false;" />
</div>
<div id="filterErrIP" class="popup">
    <h1><asp:Label ID="lblFilterError1" runat="server" Text="Filter error" /></h1>
    <p><asp:Label ID="lblInvalidIP" runat="server" Text="The IP address is not valid. Enter four numbers from 0 to 255, e.g. 192.0.2.1." /></p>
    <asp:Button ID="OKBtn1" runat="server" Text="OK" UseSubmitBehavior="false" OnClientClick="changeToVisible('filterErrIP'); return false;" />
</div>
<div id="filterErrEmail" class="popup">
    <h1><asp:Label ID="lblFilterError2" runat="server" Text="Filter error" /></h1>
    <p><asp:Label ID="lblInvalidEmail" runat="server" Text="Enter a valid e-mail address (name@example.com) or a domain wildcard (*@example.com)." /></p>
    <asp:Button ID="OKBtn2" runat="server" Text="OK" UseSubmitBehavior="false" OnClientClick="changeToVisible('filterErrEmail'); return false;" />
</div>
<div id="filterErrPhrase" class="popup">
    <h1><asp:Label ID="lblFilterError4" runat="server" Text="Filter error" /></h1>
    <p><asp:Label ID="lblEnterPhrase" runat="server" Text="Enter the text to look for." /></p>
    <asp:Button ID="OKBtn4" runat="server" Text="OK" UseSubmitBehavior="false" OnClientClick="changeToVisible('filterErrPhrase'); return false;" />
</div>
<div id="filterErrDate" class="popup">
    <h1><asp:Label ID="lblFilterError3" runat="server" Text="Filter error" /></h1>
    <p><asp:Label ID="lblInvalidDate" runat="server" Text="Enter a valid date in the form shown by the list." /></p>
    <asp:Button ID="OKBtn3" runat="server" Text="OK" UseSubmitBehavior="false" OnClientClick="changeToVisible('filterErrDate'); return false;" />
</div>
</div>

<script type="text/javascript">
    // The fields of the chosen criterion are shown; the others are hidden.
    function showFilterFields() {
        var by = document.getElementById('<%= ddlFilterBy.ClientID %>').value;
        var shown = { action: 'ff_action', ip: 'ff_ip', sender: 'ff_email', recipient: 'ff_email', subject: 'ff_text',
            body: 'ff_text', combined: 'ff_text', attachment: 'ff_text', pair: 'ff_pair', scl: 'ff_scl', date: 'ff_date' };
        var all = ['ff_action', 'ff_ip', 'ff_email', 'ff_text', 'ff_pair', 'ff_scl', 'ff_date'];
        for (var i = 0; i < all.length; i++) {
            document.getElementById(all[i]).style.display = shown[by] == all[i] ? 'inline' : 'none';
        }
    }

    // The same checks as ModeratorPage.IsValidIP, IsValidEmailAddress and IsValidDomainWildcard:
    // input they refuse is not sent; its message is shown instead.
    function checkFilter() {
        var by = document.getElementById('<%= ddlFilterBy.ClientID %>').value;
        var value = function (id) { return document.getElementById(id).value; };
        var ticked = function (id) { return document.getElementById(id).checked; };
        var blank = function (s) { return !/\S/.test(s); };
        var date = function (id) { return client_date_format_re.test(value(id)); };
        var error = null;
        if (by == 'action') {
            if (!ticked('<%= cbAccepted.ClientID %>') && !ticked('<%= cbRerouted.ClientID %>') &&
                !ticked('<%= cbDeleted.ClientID %>') && !ticked('<%= cbRejected.ClientID %>'))
                error = 'filterErrAction';
        } else if (by == 'ip') {
            if (!/^\s*([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}\s*$/.test(value('<%= tbFilterIP.ClientID %>')))
                error = 'filterErrIP';
        } else if (by == 'sender' || by == 'recipient') {
            var addr = value('<%= tbFilterEmail.ClientID %>');
            if (!/^\s*[0-9a-zA-Z_\.\-]+@[0-9a-zA-Z_\.\-]+\.[0-9a-zA-Z]+\s*$/.test(addr) &&
                !/^\s*\*@[0-9a-zA-Z_\.\-]+\.[0-9a-zA-Z]+\s*$/.test(addr))
                error = 'filterErrEmail';
        } else if (by == 'subject' || by == 'body' || by == 'combined' || by == 'attachment') {
            if (blank(value('<%= tbFilterText.ClientID %>')))
                error = 'filterErrPhrase';
        } else if (by == 'pair') {
            if (blank(value('<%= tbFilterHeader.ClientID %>')) || blank(value('<%= tbFilterValue.ClientID %>')))
                error = 'filterErrPhrase';
        } else if (by == 'date') {
            if (ticked('<%= rbSpecificDay.ClientID %>')) {
                if (!date('<%= tbSpecificDay.ClientID %>'))
                    error = 'filterErrDate';
            } else if ((!ticked('<%= cbDateFrom.ClientID %>') && !ticked('<%= cbDateTo.ClientID %>')) ||
                       (ticked('<%= cbDateFrom.ClientID %>') && !date('<%= tbDateFrom.ClientID %>')) ||
                       (ticked('<%= cbDateTo.ClientID %>') && !date('<%= tbDateTo.ClientID %>'))) {
                error = 'filterErrDate';
            }
        }
        if (error) {
            changeToVisible(error);
            return false;
        }
        return true;
    }

    showFilterFields();
</script>
