namespace GarbeLix.Moderator
{
    public partial class EmailFilterControl
    {
        protected global::System.Web.UI.WebControls.Label lblFilterBy;
        protected global::System.Web.UI.WebControls.DropDownList ddlFilterBy;
        protected global::GarbeLix.Moderator.Controls.MELSALIAImageButton CloseBtn;
        protected global::System.Web.UI.WebControls.CheckBox cbAccepted;
        protected global::System.Web.UI.WebControls.CheckBox cbRerouted;
        protected global::System.Web.UI.WebControls.CheckBox cbDeleted;
        protected global::System.Web.UI.WebControls.CheckBox cbRejected;
        protected global::System.Web.UI.WebControls.Label lblFilterIPLabel;
        protected global::System.Web.UI.WebControls.TextBox tbFilterIP;
        protected global::System.Web.UI.WebControls.Label lblFilterEmailLabel;
        protected global::System.Web.UI.WebControls.TextBox tbFilterEmail;
        protected global::System.Web.UI.WebControls.Label lblFilterLabel;
        protected global::System.Web.UI.WebControls.TextBox tbFilterText;
        protected global::System.Web.UI.WebControls.Label lblUseQuotes;
        protected global::System.Web.UI.WebControls.Label lblFilterPairHeader;
        protected global::System.Web.UI.WebControls.TextBox tbFilterHeader;
        protected global::System.Web.UI.WebControls.Label lblFilterValue;
        protected global::System.Web.UI.WebControls.TextBox tbFilterValue;
        protected global::System.Web.UI.WebControls.Label lblSCL;
        protected global::System.Web.UI.WebControls.DropDownList ddlSCL;
        protected global::System.Web.UI.WebControls.RadioButton rbSpecificDay;
        protected global::System.Web.UI.WebControls.TextBox tbSpecificDay;
        protected global::GarbeLix.Moderator.Controls.MELSALIAImageButton SpecificDayBtn;
        protected global::System.Web.UI.WebControls.RadioButton rbDateRange;
        protected global::System.Web.UI.WebControls.CheckBox cbDateFrom;
        protected global::System.Web.UI.WebControls.TextBox tbDateFrom;
        protected global::GarbeLix.Moderator.Controls.MELSALIAImageButton DateFromBtn;
        protected global::System.Web.UI.WebControls.CheckBox cbDateTo;
        protected global::System.Web.UI.WebControls.TextBox tbDateTo;
        protected global::GarbeLix.Moderator.Controls.MELSALIAImageButton DateToBtn;
        protected global::GarbeLix.Moderator.Controls.MELSALIAImageButton FilterBtn;
        protected global::System.Web.UI.WebControls.Label lblFilterErrorEMLAction;
        protected global::System.Web.UI.WebControls.Label lblInvalidEMLAction;
        protected global::System.Web.UI.WebControls.Button OKBtn5;
        protected global::System.Web.UI.WebControls.Label lblFilterError1;
        protected global::System.Web.UI.WebControls.Label lblInvalidIP;
        protected global::System.Web.UI.WebControls.Button OKBtn1;
        protected global::System.Web.UI.WebControls.Label lblFilterError2;
        protected global::System.Web.UI.WebControls.Label lblInvalidEmail;
        protected global::System.Web.UI.WebControls.Button OKBtn2;
        protected global::System.Web.UI.WebControls.Label lblFilterError4;
        protected global::System.Web.UI.WebControls.Label lblEnterPhrase;
        protected global::System.Web.UI.WebControls.Button OKBtn4;
        protected global::System.Web.UI.WebControls.Label lblFilterError3;
        protected global::System.Web.UI.WebControls.Label lblInvalidDate;
        protected global::System.Web.UI.WebControls.Button OKBtn3;
        protected global::AjaxControlToolkit.CalendarExtender calSpecificDay;
        protected global::AjaxControlToolkit.CalendarExtender calDateFrom;
        protected global::AjaxControlToolkit.CalendarExtender calDateTo;
    }
}
