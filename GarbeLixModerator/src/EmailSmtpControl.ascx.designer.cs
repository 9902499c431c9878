namespace GarbeLix.Moderator
{
    public partial class EmailSmtpControl
    {
        protected global::System.Web.UI.WebControls.Label lblIP;
        protected global::System.Web.UI.WebControls.TextBox tbIP;
        protected global::System.Web.UI.WebControls.Label lblEHLO;
        protected global::System.Web.UI.WebControls.TextBox tbEHLO;
        protected global::System.Web.UI.WebControls.Label lblSender;
        protected global::System.Web.UI.WebControls.TextBox tbSender;
        protected global::System.Web.UI.WebControls.Panel pnlRecipient;
        protected global::System.Web.UI.WebControls.GridView RecipientGrid;
    }
}
