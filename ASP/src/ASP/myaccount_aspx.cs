/*
 * Builds the account page: the user's name, a grid of permission checkboxes that cannot be toggled
 * in the browser, a list of e-mail addresses and a change-password button, all inside the
 * secure.master layout. The constructor fills two static settings the first time it runs, and
 * later instances reuse them. On each request FrameworkInitialize builds the control tree,
 * registers the page and master files as dependencies, and turns output caching off. The control
 * tree consists of two content templates whose builders create each control, store it in the
 * inherited field of the same name, and place it between literal HTML fragments. Every text and
 * tooltip is read from local resources after InitializeCulture has run, so the strings shown
 * follow the culture chosen for the request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GarbeLix.Moderator;

namespace ASP
{

/// <summary>
/// Handler for ~/myaccount.aspx. The control fields and ChangePwdBtn_Click are not declared here,
/// so they come from MyAccountPage. IRequiresSessionState gives the page read and write access to
/// session state.
/// </summary>
public class myaccount_aspx : global::GarbeLix.Moderator.MyAccountPage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
{
    /// <summary>
    /// Static, so it is shared by every instance of this page. It is set after the first
    /// constructor computes __fileDependencies, so later constructions skip that work.
    /// </summary>
    private static bool __initialized;
    /// <summary>
    /// Wrapped form of the page and master paths. It is computed once in the constructor and
    /// registered on every request by AddWrappedFileDependencies in FrameworkInitialize.
    /// </summary>
    private static object __fileDependencies;
    /// <summary>
    /// Cache settings built once and reused. With Location None, no response from this page is
    /// output cached.
    /// </summary>
    private static System.Web.UI.OutputCacheParameters __outputCacheSettings;
    [System.Diagnostics.DebuggerNonUserCode()]
    public myaccount_aspx()
    {
        // The virtual path the page reports for itself. Local resource lookups are resolved
        // against this path.
        this.AppRelativeVirtualPath = "~/myaccount.aspx";
        // A plain flag with no locking, so the two-entry dependency list is built by the first
        // constructor that sees it false.
        if ((ASP.myaccount_aspx.__initialized == false))
        {
            string[] dependencies;
            // Exactly two entries: this page and the master page that __BuildControlTree assigns.
            // If the master file is changed there, this second entry has to change with it.
            dependencies = new string[2];
            dependencies[0] = "~/myaccount.aspx";
            dependencies[1] = "~/secure.master";
            ASP.myaccount_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            ASP.myaccount_aspx.__initialized = true;
        }
        // Only Location is set; every other property of OutputCacheParameters keeps its default
        // value.
        if ((ASP.myaccount_aspx.__outputCacheSettings == null))
        {
            System.Web.UI.OutputCacheParameters tmp_outputCacheSettings;
            tmp_outputCacheSettings = new System.Web.UI.OutputCacheParameters();
            tmp_outputCacheSettings.Location = System.Web.UI.OutputCacheLocation.None;
            ASP.myaccount_aspx.__outputCacheSettings = tmp_outputCacheSettings;
        }
    }

    /// <summary>
    /// Typed access to the request's profile.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            // A direct cast, so a profile of any other type throws InvalidCastException instead of
            // returning null.
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// Typed access to the application object for this request.
    /// </summary>
    protected new global::ASP.global_asax ApplicationInstance
    {
        get
        {
            // A direct cast: if the application instance is not global_asax, an
            // InvalidCastException is thrown.
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Builder for the master's head placeholder. It adds nothing but a line break, so the page
    /// puts no markup of its own into the head.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private void __BuildControlContent1(System.Web.UI.Control __ctrl)
    {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
    }

    /// <summary>
    /// Creates the section heading label. The control is stored in lblUserName before its
    /// properties are set. The skin is applied before the ID and text so that the values set here
    /// win over the theme's values.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblUserName()
    {
        System.Web.UI.WebControls.Label __ctrl;
        __ctrl = new System.Web.UI.WebControls.Label();
        lblUserName = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "lblUserName";
        // Default text. It is replaced two lines below by the resource value.
        __ctrl.Text = "My User Name";
        // Resource keys follow the form <control ID>Resource1.<Property>. The value comes from the
        // page's local resources for the culture set by InitializeCulture.
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblUserNameResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblUserNameResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the sentence shown under the user-name heading.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblUserNameText()
    {
        System.Web.UI.WebControls.Label __ctrl;
        __ctrl = new System.Web.UI.WebControls.Label();
        lblUserNameText = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "lblUserNameText";
        __ctrl.Text = "Your user name is <b>{0}</b>.";
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblUserNameTextResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblUserNameTextResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the heading above the rights table. Text and tooltip come from resources, just as for
    /// the other labels.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblRightsLabel()
    {
        System.Web.UI.WebControls.Label __ctrl;
        __ctrl = new System.Web.UI.WebControls.Label();
        lblRightsLabel = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "lblRightsLabel";
        __ctrl.Text = "My Rights";
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblRightsLabelResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblRightsLabelResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// First of eleven permission checkboxes. Each one follows the same steps: create it, assign
    /// its field, apply the skin, set the ID and default text, add the click blocker, then load the
    /// resource text and tooltip.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbViewAll()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbViewAll = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbViewAll";
        __ctrl.Text = "View all emails";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbViewAllResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        // Replaces the "View all emails" default with the text for the current culture.
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbViewAllResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row one, cell two of the rights table. Like cbViewAll, it cannot be changed from the
    /// browser.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbViewUsr()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbViewUsr = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbViewUsr";
        __ctrl.Text = "View own emails only";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbViewUsrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbViewUsrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row two, cell one. Same read-only setup as the other permission boxes.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbViewEmlProc()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbViewEmlProc = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbViewEmlProc";
        __ctrl.Text = "View message processing details";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbViewEmlProcResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbViewEmlProcResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbReportGeneral()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbReportGeneral = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbReportGeneral";
        __ctrl.Text = "View General Spam Detection Report";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbReportGeneralResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbReportGeneralResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row two, cell three. It closes the second row together with cbViewEmlProc and
    /// cbReportGeneral.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbReportDetail()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbReportDetail = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbReportDetail";
        __ctrl.Text = "View Detailed Spam Detection Report";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbReportDetailResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbReportDetailResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row three, cell one. This is the first of three delete-related boxes, which appear together
    /// in that row.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbDelAll()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbDelAll = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbDelAll";
        __ctrl.Text = "Delete any email";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbDelAllResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbDelAllResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row three, cell two. Its default caption differs from cbDelUsrAll's only in how the
    /// recipient condition is worded.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbDelUsr()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbDelUsr = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbDelUsr";
        __ctrl.Text = "Delete emails if user is the only recipient";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbDelUsrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbDelUsrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row three, cell three. Read-only in the browser, like every other box in the table.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbDelUsrAll()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbDelUsrAll = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbDelUsrAll";
        __ctrl.Text = "Delete emails if user in one of the recipients";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbDelUsrAllResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbDelUsrAllResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row four, cell one. This is the first of three re-submit boxes, which appear together in the
    /// last row.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbSendAll()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbSendAll = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbSendAll";
        __ctrl.Text = "Re-submit any email";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbSendAllResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbSendAllResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row four, cell two. Text and tooltip come from the cbSendUsrResource1 keys.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbSendUsr()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbSendUsr = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbSendUsr";
        __ctrl.Text = "Re-submit emails if user is the only recipient";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbSendUsrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbSendUsrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Row four, cell three. It is the last checkbox before the table is closed.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.CheckBox __BuildControlcbSendUsrAll()
    {
        System.Web.UI.WebControls.CheckBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.CheckBox();
        cbSendUsrAll = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "cbSendUsrAll";
        __ctrl.Text = "Re-submit emails if user is one of the recipients";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "return false;");
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("cbSendUsrAllResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("cbSendUsrAllResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the heading above the e-mail address list.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblEmailsLabel()
    {
        System.Web.UI.WebControls.Label __ctrl;
        __ctrl = new System.Web.UI.WebControls.Label();
        lblEmailsLabel = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "lblEmailsLabel";
        __ctrl.Text = "My E-mail addresses";
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblEmailsLabelResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblEmailsLabelResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the address list. No items are added here, and because view state is off for the
    /// page, any items added during a request are not kept across a postback unless they are added
    /// again.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.ListBox __BuildControllstEmails()
    {
        System.Web.UI.WebControls.ListBox __ctrl;
        __ctrl = new System.Web.UI.WebControls.ListBox();
        lstEmails = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "lstEmails";
        // Fixed width of 400 pixels. It is not taken from resources, so every culture gets the
        // same width.
        __ctrl.Width = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);
        // Only the tooltip is localized, because a ListBox has no caption text of its own.
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lstEmailsResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the password section heading.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblMyPassword()
    {
        System.Web.UI.WebControls.Label __ctrl;
        __ctrl = new System.Web.UI.WebControls.Label();
        lblMyPassword = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "lblMyPassword";
        __ctrl.Text = "My Password";
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblMyPasswordResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblMyPasswordResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the explanatory sentence that appears above the change-password button.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Label __BuildControllblMyPasswordText()
    {
        System.Web.UI.WebControls.Label __ctrl;
        __ctrl = new System.Web.UI.WebControls.Label();
        lblMyPasswordText = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "lblMyPasswordText";
        __ctrl.Text = "You can change your password by clicking on the button below.";
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblMyPasswordTextResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblMyPasswordTextResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the only control on the page that posts back, and wires its click handler.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private System.Web.UI.WebControls.Button __BuildControlChangePwdBtn()
    {
        System.Web.UI.WebControls.Button __ctrl;
        __ctrl = new System.Web.UI.WebControls.Button();
        ChangePwdBtn = __ctrl;
        __ctrl.TemplateControl = this;
        __ctrl.ApplyStyleSheetSkin(this);
        __ctrl.ID = "ChangePwdBtn";
        __ctrl.Text = "Change Password";
        __ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("ChangePwdBtnResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
        __ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("ChangePwdBtnResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
        // Removing the handler before adding it means ChangePwdBtn_Click ends up attached exactly
        // once to this button.
        __ctrl.Click -= new System.EventHandler(this.ChangePwdBtn_Click);
        __ctrl.Click += new System.EventHandler(this.ChangePwdBtn_Click);
        return __ctrl;
    }

    /// <summary>
    /// Builder for the ContentPlaceHolder1 region. It adds literal HTML and controls one after
    /// another, and the order of the AddParsedSubObject calls is the order in which they render.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private void __BuildControlContent2(System.Web.UI.Control __ctrl)
    {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        // Opens the myaccount div and the first heading, which wraps lblUserName.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"myaccount\">\r\n<h2>"));
        System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblUserName();
        __parser.AddParsedSubObject(__ctrl1);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n<p>"));
        System.Web.UI.WebControls.Label __ctrl2 = this.__BuildControllblUserNameText();
        __parser.AddParsedSubObject(__ctrl2);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n<h2>"));
        System.Web.UI.WebControls.Label __ctrl3 = this.__BuildControllblRightsLabel();
        __parser.AddParsedSubObject(__ctrl3);
        // Starts the rights table. Its four rows hold two, three, three and three checkboxes,
        // eleven in total.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n<table>\r\n    <tr>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl4 = this.__BuildControlcbViewAll();
        __parser.AddParsedSubObject(__ctrl4);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl5 = this.__BuildControlcbViewUsr();
        __parser.AddParsedSubObject(__ctrl5);
        // Ends the view row and starts the second row, which holds the processing and report
        // boxes.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl6 = this.__BuildControlcbViewEmlProc();
        __parser.AddParsedSubObject(__ctrl6);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl7 = this.__BuildControlcbReportGeneral();
        __parser.AddParsedSubObject(__ctrl7);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl8 = this.__BuildControlcbReportDetail();
        __parser.AddParsedSubObject(__ctrl8);
        // Starts the third row, which holds the three delete boxes.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl9 = this.__BuildControlcbDelAll();
        __parser.AddParsedSubObject(__ctrl9);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl10 = this.__BuildControlcbDelUsr();
        __parser.AddParsedSubObject(__ctrl10);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl11 = this.__BuildControlcbDelUsrAll();
        __parser.AddParsedSubObject(__ctrl11);
        // Starts the fourth row, which holds the three re-submit boxes.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl12 = this.__BuildControlcbSendAll();
        __parser.AddParsedSubObject(__ctrl12);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl13 = this.__BuildControlcbSendUsr();
        __parser.AddParsedSubObject(__ctrl13);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
        System.Web.UI.WebControls.CheckBox __ctrl14 = this.__BuildControlcbSendUsrAll();
        __parser.AddParsedSubObject(__ctrl14);
        // Closes the table and opens the heading of the e-mail section.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n</table>\r\n\r\n<h2>"));
        System.Web.UI.WebControls.Label __ctrl15 = this.__BuildControllblEmailsLabel();
        __parser.AddParsedSubObject(__ctrl15);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n<p>"));
        System.Web.UI.WebControls.ListBox __ctrl16 = this.__BuildControllstEmails();
        __parser.AddParsedSubObject(__ctrl16);
        // Closes the paragraph around the list and opens the password heading.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n\r\n<h2>"));
        System.Web.UI.WebControls.Label __ctrl17 = this.__BuildControllblMyPassword();
        __parser.AddParsedSubObject(__ctrl17);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h2>\r\n<p>"));
        System.Web.UI.WebControls.Label __ctrl18 = this.__BuildControllblMyPasswordText();
        __parser.AddParsedSubObject(__ctrl18);
        // The button is added directly after the paragraph that explains it, outside that
        // paragraph.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n"));
        System.Web.UI.WebControls.Button __ctrl19 = this.__BuildControlChangePwdBtn();
        __parser.AddParsedSubObject(__ctrl19);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
    }

    /// <summary>
    /// Sets up the page itself: title, master page, view state and culture, followed by the two
    /// content templates. Their builders run later, when the master instantiates them.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private void __BuildControlTree(ASP.myaccount_aspx __ctrl)
    {
        __ctrl.Title = "";
        // Assigned while the framework still accepts a master page change, which is before PreInit
        // ends. It must match the second dependency listed in the constructor.
        __ctrl.MasterPageFile = "~/secure.master";
        // View state is off for the whole page, so checkbox states, list items and label texts set
        // in code are not sent back on a postback and must be applied again on every request.
        __ctrl.EnableViewState = false;
        // The culture is set before any resource is read, including the title below and every
        // control builder that runs later. This ensures every lookup uses the request's culture.
        this.InitializeCulture();
        // The template names must match ContentPlaceHolder IDs in secure.master.
        this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
        this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        // Page-level content is only whitespace, because a page with a master renders its visible
        // content through the templates.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        // The localized page title, read after InitializeCulture for the same reason as the
        // control texts.
        __ctrl.Title = System.Convert.ToString(this.GetLocalResourceObject("PageResource1.Title"), System.Globalization.CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Runs on each request before the rest of the page lifecycle. It first lets the base page
    /// initialize, then builds the tree, then registers the file dependencies and the no-cache
    /// setting from the static fields.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        this.__BuildControlTree(this);
        // Uses the wrapped list computed by the first constructor. Because of the __initialized
        // check, it is never null by this point.
        this.AddWrappedFileDependencies(ASP.myaccount_aspx.__fileDependencies);
        this.InitOutputCache(ASP.myaccount_aspx.__outputCacheSettings);
    }

    /// <summary>
    /// Returns a fixed number that identifies this page type to the framework. It is the same for
    /// every instance and every request.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public override int GetTypeHashCode()
    {
        return 825629746;
    }

    /// <summary>
    /// Request entry point for the handler. It adds nothing to the base page's lifecycle.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(System.Web.HttpContext context)
    {
        base.ProcessRequest(context);
    }
}

}
