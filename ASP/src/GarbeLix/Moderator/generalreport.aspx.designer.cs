namespace GarbeLix.Moderator
{
    public partial class GeneralReportPage
    {
        protected System.Web.UI.WebControls.Panel pnlReport;

        protected System.Web.UI.WebControls.Label Summary;

        protected System.Web.UI.WebControls.Label lblReportFrom;

        protected System.Web.UI.WebControls.Label tbReportDateFrom;

        protected System.Web.UI.WebControls.Label lblReportTo;

        protected System.Web.UI.WebControls.Label tbReportDateTo;

        protected System.Web.UI.WebControls.Label lblReportDate;

        protected System.Web.UI.WebControls.Label tbReportDate;

        protected System.Web.UI.WebControls.Label lblTotalEmails;

        protected System.Web.UI.WebControls.Label tbTotalEmails;

        protected System.Web.UI.WebControls.Label lblMatchedSCLRule;

        protected System.Web.UI.WebControls.Label tbMatchedSCLRule;

        protected AjaxControlToolkit.Accordion Accordion1;

        protected AjaxControlToolkit.AccordionPane AccordionPane1;

        protected System.Web.UI.WebControls.Label EmailActionGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb EmailActionGraph;

        protected AjaxControlToolkit.AccordionPane AccordionPane2;

        protected System.Web.UI.WebControls.Label ModeratorDecisionGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb ModeratorDecisionGraph;

        protected AjaxControlToolkit.AccordionPane AccordionPane3;

        protected System.Web.UI.WebControls.Label EmailsPerSCLGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb EmailsPerSCLGraph;

        protected AjaxControlToolkit.AccordionPane AccordionPane4;

        protected System.Web.UI.WebControls.Label DailyEmailStatsGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb DailyEmailStatsGraph;

        protected AjaxControlToolkit.AccordionPane AccordionPane5;

        protected System.Web.UI.WebControls.Label DailySCLGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb DailySCLGraph;

        protected AjaxControlToolkit.AccordionPane AccordionPane6;

        protected System.Web.UI.WebControls.Label DayOfWeekStatsGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb DayOfWeekStatsGraph;

        protected AjaxControlToolkit.AccordionPane AccordionPane7;

        protected System.Web.UI.WebControls.Label HoursOfDayStatsGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb HourOfDayStatsGraph;

        protected AjaxControlToolkit.AccordionPane AccordionPane8;

        protected System.Web.UI.WebControls.Label Last5HoursGraphTitle;

        protected ZedGraph.Web.ZedGraphWeb Last5HoursGraph;

        protected System.Web.UI.WebControls.Panel pnlReportNoData;

        protected System.Web.UI.WebControls.Label NoEmails;
    }
}
