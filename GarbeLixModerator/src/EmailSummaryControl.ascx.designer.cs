namespace GarbeLix.Moderator
{
    public partial class EmailSummaryControl
    {
        protected global::System.Web.UI.WebControls.Label lblFrom;
        protected global::System.Web.UI.WebControls.TextBox tbFrom;
        protected global::System.Web.UI.WebControls.Label lblDateTime;
        protected global::System.Web.UI.WebControls.TextBox tbDateTime;
        protected global::System.Web.UI.WebControls.Label lblTo;
        protected global::System.Web.UI.WebControls.TextBox tbTo;
        protected global::System.Web.UI.WebControls.Label lblCc;
        protected global::System.Web.UI.WebControls.TextBox tbCc;
        protected global::System.Web.UI.WebControls.Label lblSCL;
        protected global::System.Web.UI.WebControls.TextBox tbSCL;
        protected global::System.Web.UI.WebControls.Label lblSubject;
        protected global::System.Web.UI.WebControls.TextBox tbSubject;
        protected global::System.Web.UI.WebControls.Repeater AttachmentRepeater;
        protected global::System.Web.UI.WebControls.Panel pnlNoAttachments;
        protected global::System.Web.UI.WebControls.Label lblNoAttachments;
        protected global::System.Web.UI.WebControls.TextBox tbBody;
    }
}
