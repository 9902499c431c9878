namespace GarbeLix.Moderator
{
    public partial class EmailKeywordsControl
    {
        protected global::System.Web.UI.WebControls.Label lblFromHdr;
        protected global::System.Web.UI.WebControls.TextBox tbFromHdr;
        protected global::System.Web.UI.WebControls.Label lblDateTime;
        protected global::System.Web.UI.WebControls.TextBox tbDateTime;
        protected global::System.Web.UI.WebControls.Label lblToHdr;
        protected global::System.Web.UI.WebControls.TextBox tbToHdr;
        protected global::System.Web.UI.WebControls.Label lblSubjectHdr;
        protected global::System.Web.UI.WebControls.TextBox tbSubject;
        protected global::System.Web.UI.WebControls.Label lblInitialSCL;
        protected global::System.Web.UI.WebControls.TextBox tbInitialSCL;
        protected global::System.Web.UI.WebControls.Label lblFinalSCL;
        protected global::System.Web.UI.WebControls.TextBox tbFinalSCL;
        protected global::System.Web.UI.WebControls.Label lblMatches;
        protected global::System.Web.UI.WebControls.TextBox tbMatches;
        protected global::System.Web.UI.WebControls.Repeater RuleRepeater;
    }
}
