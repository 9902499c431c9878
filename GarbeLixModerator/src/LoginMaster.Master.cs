using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using log4net;
using GarbeLix.Data;
using GarbeLix.Data.DataException;

namespace GarbeLix.Moderator
{
	///<summary>LoginMaster</summary>
	public partial class LoginMaster : System.Web.UI.MasterPage
	{
		/// <summary>Page_Load event handler.</summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passed Event Arguments</param>
		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
