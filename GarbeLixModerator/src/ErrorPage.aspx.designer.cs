namespace GarbeLix.Moderator
{
    public partial class ErrorPage
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.TextBox tbException;
        protected global::System.Web.UI.WebControls.HyperLink lnkLogin;
    }
}
