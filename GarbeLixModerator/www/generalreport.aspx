<%@ Page Language="C#" Inherits="GarbeLix.Moderator.GeneralReportPage" MasterPageFile="~/secure.master" Title="<%$ Resources:PageResource.Title %>" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="ZedGraph.Web" Namespace="ZedGraph.Web" TagPrefix="zgw" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<asp:Panel ID="pnlReport" runat="server">
<div class="group">
    <h1><asp:Label ID="Summary" runat="server" Text="<%$ Resources:Summary.Text %>" /></h1>
    <table>
    <tr><td class="label"><asp:Label ID="lblReportFrom" runat="server" Text="<%$ Resources:lblReportFrom.Text %>" /></td>
        <td><asp:Label ID="tbReportDateFrom" runat="server" /></td></tr>
    <tr><td class="label"><asp:Label ID="lblReportTo" runat="server" Text="<%$ Resources:lblReportTo.Text %>" /></td>
        <td><asp:Label ID="tbReportDateTo" runat="server" /></td></tr>
    <tr><td class="label"><asp:Label ID="lblReportDate" runat="server" Text="<%$ Resources:lblReportDate.Text %>" /></td>
        <td><asp:Label ID="tbReportDate" runat="server" /></td></tr>
    <tr><td class="label"><asp:Label ID="lblTotalEmails" runat="server" Text="<%$ Resources:lblTotalEmails.Text %>" /></td>
        <td><asp:Label ID="tbTotalEmails" runat="server" /></td></tr>
    <tr><td class="label"><asp:Label ID="lblMatchedSCLRule" runat="server" Text="<%$ Resources:lblMatchedSCLRule.Text %>" /></td>
        <td><asp:Label ID="tbMatchedSCLRule" runat="server" /></td></tr>
    </table>
</div>
<div class="group">
<cc1:Accordion ID="Accordion1" runat="server" HeaderCssClass="accordianHeader" ContentCssClass="accordionContent">
    <Panes>
        <cc1:AccordionPane ID="AccordionPane1" runat="server">
            <Header><asp:Label ID="EmailActionGraphTitle" runat="server" Text="<%$ Resources:EmailActionGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="EmailActionGraph" runat="server" Width="760" Height="360" OnRenderGraph="EmailActionGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
        <cc1:AccordionPane ID="AccordionPane2" runat="server">
            <Header><asp:Label ID="ModeratorDecisionGraphTitle" runat="server" Text="<%$ Resources:ModeratorDecisionGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="ModeratorDecisionGraph" runat="server" Width="760" Height="360" OnRenderGraph="ModeratorDecisionGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
        <cc1:AccordionPane ID="AccordionPane3" runat="server">
            <Header><asp:Label ID="EmailsPerSCLGraphTitle" runat="server" Text="<%$ Resources:EmailsPerSCLGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="EmailsPerSCLGraph" runat="server" Width="760" Height="360" OnRenderGraph="EmailsPerSCLGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
        <cc1:AccordionPane ID="AccordionPane4" runat="server">
            <Header><asp:Label ID="DailyEmailStatsGraphTitle" runat="server" Text="<%$ Resources:DailyEmailStatsGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="DailyEmailStatsGraph" runat="server" Width="760" Height="360" OnRenderGraph="DailyEmailStatsGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
        <cc1:AccordionPane ID="AccordionPane5" runat="server">
            <Header><asp:Label ID="DailySCLGraphTitle" runat="server" Text="<%$ Resources:DailySCLGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="DailySCLGraph" runat="server" Width="760" Height="420" OnRenderGraph="DailySCLGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
        <cc1:AccordionPane ID="AccordionPane6" runat="server">
            <Header><asp:Label ID="DayOfWeekStatsGraphTitle" runat="server" Text="<%$ Resources:DayOfWeekStatsGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="DayOfWeekStatsGraph" runat="server" Width="760" Height="360" OnRenderGraph="DayOfWeekStatsGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
        <cc1:AccordionPane ID="AccordionPane7" runat="server">
            <Header><asp:Label ID="HoursOfDayStatsGraphTitle" runat="server" Text="<%$ Resources:HoursOfDayStatsGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="HourOfDayStatsGraph" runat="server" Width="760" Height="360" OnRenderGraph="HourOfDayStatsGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
        <cc1:AccordionPane ID="AccordionPane8" runat="server">
            <Header><asp:Label ID="Last5HoursGraphTitle" runat="server" Text="<%$ Resources:Last5HoursGraphTitle.Text %>" /></Header>
            <Content><zgw:ZedGraphWeb ID="Last5HoursGraph" runat="server" Width="760" Height="360" OnRenderGraph="Last5HoursGraph_RenderGraph" /></Content>
        </cc1:AccordionPane>
    </Panes>
</cc1:Accordion>
</div>
</asp:Panel>
<asp:Panel ID="pnlReportNoData" runat="server" Visible="false">
    <p><asp:Label ID="NoEmails" runat="server" Text="<%$ Resources:NoEmails.Text %>" /></p>
</asp:Panel>
</asp:Content>
