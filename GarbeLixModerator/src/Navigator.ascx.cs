using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.Configuration;
using log4net;

namespace GarbeLix.Moderator
{
	/// <summary>Navigator</summary>
	public class Navigator : ModeratorControl, INavigator
	{
		/// <summary>An instance of <see href="http://logging.apache.org/log4net/release/sdk/log4net.ILog.html">log4net.ILog</see></summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(Navigator));

		/// <summary>The Web Control PageSelector</summary>
		protected PlaceHolder PageSelector;

		/// <summary>The Web Control FirstButton</summary>
		protected LinkButton FirstButton;

		/// <summary>The Web Control PrevButton</summary>
		protected LinkButton PrevButton;

		/// <summary>The Web Control lblPage</summary>
		protected Label lblPage;

		/// <summary>The Web Control NextButton</summary>
		protected LinkButton NextButton;

		/// <summary>The Web Control LastButton</summary>
		protected LinkButton LastButton;

		/// <summary>The Web Control lblRecordCount</summary>
		protected Label lblRecordCount;

		/// <summary>The Web Control lblExtra</summary>
		protected Label lblExtra;

		#region Public Properties


		/// <summary>Gets or sets RecordCount</summary>
		public string RecordCount
		{
			// The pager properties read and write the labels and buttons directly, so they hold
			// what the control renders and stay current across postbacks through view state.
			get
			{
				return lblRecordCount.Text;
			}
			set
			{
				this.lblRecordCount.Text = value;
			}
		}

		/// <summary>Gets or sets PageNumber</summary>
		public string PageNumber
		{
			get
			{
				return lblPage.Text;
			}
			set
			{
				this.lblPage.Text = value;
			}
		}

		/// <summary>Gets or sets FirstButtonVisible</summary>
		public bool FirstButtonVisible
		{
			get
			{
				return FirstButton.Visible;
			}
			set
			{
				this.FirstButton.Visible = value;
			}
		}

		/// <summary>Gets or sets PrevButtonVisible</summary>
		public bool PrevButtonVisible
		{
			get
			{
				return PrevButton.Visible;
			}
			set
			{
				this.PrevButton.Visible = value;
			}
		}

		/// <summary>Gets or sets NextButtonVisible</summary>
		public bool NextButtonVisible
		{
			get
			{
				return NextButton.Visible;
			}
			set
			{
				this.NextButton.Visible = value;
			}
		}

		/// <summary>Gets or sets LastButtonVisible</summary>
		public bool LastButtonVisible
		{
			get
			{
				return LastButton.Visible;
			}
			set
			{
				this.LastButton.Visible = value;
			}
		}

		/// <summary>Gets or sets ExtraText</summary>
		public string ExtraText
		{
			get
			{
				return lblExtra.Text;
			}
			set
			{
				this.lblExtra.Text = value;
			}
		}

		/// <summary>Gets the PageNum "X of Y"</summary>
		public string PageNumberFormat
		{
			get
			{
				// Returns the format string for the page number text from this control's local
				// resources. Callers fill its placeholders themselves.
				return GetLocalStringResource("PageNumberFormat");
			}
		}

		/// <summary>Gets the PageSizeStr "Showing x to y"</summary>
		public string RecordNumberFormat
		{
			get
			{
				return GetLocalStringResource("RecordNumberFormat");
			}
		}

		#endregion

		#region Events

		/// <summary>PagerButtonClick handler.</summary>
		public event CommandEventHandler PagerButtonClick;

		#endregion

		/// <summary>ButtonClick event handler.</summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">Passed Event Arguments</param>
		protected void ButtonClick(object sender, CommandEventArgs e)
		{
			// All four pager buttons route here. CommandName and CommandArgument tell the page
			// which move was requested.
			log.DebugFormat("ButtonClick: CommandName={0}, CommandArgument={1}", e.CommandName, e.CommandArgument);

			OnPagerButtonClick(e);
		}

		/// <summary>Raises the PagerButtonClick event.</summary>
		protected virtual void OnPagerButtonClick(CommandEventArgs e)
		{
			log.DebugFormat("OnPagerButtonClick: CommandName={0}, CommandArgument={1}", e.CommandName, e.CommandArgument);

			// With no subscriber, a click does nothing beyond logging.
			if (PagerButtonClick != null)
			{
				PagerButtonClick(this, e);
			}
		}
	}
}
