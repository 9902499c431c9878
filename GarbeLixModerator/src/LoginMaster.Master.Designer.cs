namespace GarbeLix.Moderator
{
	
	
	public partial class LoginMaster
	{
		
		/// <summary>
		/// The head control.
		/// </summary>
		protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
		
		/// <summary>
		/// The form1 control.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		
		/// <summary>
		/// The ContentPlaceHolder1 control.
		/// </summary>
		protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
	}
}
