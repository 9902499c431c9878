/*
 * Builds a read-only panel for an EmailGarbeLixControl: a "group" div headed "IMF Tune Processing"
 * holding a table of five rows, each pairing a caption Label with a read-only TextBox.
 * FrameworkInitialize runs the base setup and then __BuildControlTree. That method appends literal
 * HTML and the controls returned by the ten __BuildControl helpers to this control, in rendering
 * order. Each helper creates one control, stores it in the matching field on the base class,
 * applies the page skin and takes its Text and ToolTip from this control's local resources.
 */
using AjaxControlToolkit;
using GarbeLix.Moderator;
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
    /// <summary>
    /// The behaviour comes from EmailGarbeLixControl; this class only supplies the child controls,
    /// their resource texts and the markup around them.
    /// </summary>
    public class emailgarbelix_ascx : GarbeLix.Moderator.EmailGarbeLixControl
    {

        private static bool __initialized;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public emailgarbelix_ascx()
        {
            // The app-relative path is what GetLocalResourceObject uses to find this control's
            // local resource file, so every resource key below is resolved against
            // emailgarbelix.ascx.
            this.AppRelativeVirtualPath = "~/emailgarbelix.ascx";
            if ((global::ASP.emailgarbelix_ascx.__initialized == false))
            {
                global::ASP.emailgarbelix_ascx.__initialized = true;
            }
        }

        /// <summary>
        /// Typed access to the request's profile; the cast throws InvalidCastException if the
        /// configured profile object is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile
        {
            get
            {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Typed access to the HttpApplication serving the request; the cast throws if that
        /// application object is not a global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates the caption for the Handling Action row; the literal Text is replaced two lines
        /// later by the resource text, and if the lookup yields null, Convert.ToString turns it
        /// into an empty string rather than keeping the literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblHandlingAction()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // The field is assigned before any property is set, so base-class code reading
            // lblHandlingAction gets this same instance.
            this.lblHandlingAction = @__ctrl;
            // The page's stylesheet-theme skin is applied first so that the explicit ID, Text and
            // ToolTip set afterwards take precedence over skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblHandlingAction";
            @__ctrl.Text = "Handling Action";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblHandlingActionResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblHandlingActionResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the value box for the Handling Action row, which sits in the cell to the right
        /// of lblHandlingAction.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltbHandlingAction()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbHandlingAction = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbHandlingAction";
            // A read-only TextBox cannot be edited in the browser, and on postback the server does
            // not process a posted value for it, so what is shown comes only from server code.
            @__ctrl.ReadOnly = true;
            // Class "w" is shared by all five text boxes, so one CSS rule styles the whole value
            // column.
            @__ctrl.CssClass = "w";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbHandlingActionResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            // The resource supplies the initial Text; code in EmailGarbeLixControl has to overwrite
            // it to show real values.
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbHandlingActionResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the Archiving row; same pattern as the Handling Action label, with the
        /// resource text replacing the literal "Archiving".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblArchiving()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblArchiving = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblArchiving";
            @__ctrl.Text = "Archiving";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblArchivingResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblArchivingResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Value box for the Archiving row, read-only with class "w" like the other four boxes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltbArchiving()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbArchiving = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbArchiving";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "w";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbArchivingResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbArchivingResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the Logging row; here Text is read from resources before ToolTip, which
        /// changes nothing because the two lookups are independent.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblLogging()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblLogging = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblLogging";
            @__ctrl.Text = "Logging";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblLoggingResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblLoggingResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Value box for the Logging row; its initial Text is whatever the local resource holds
        /// until code replaces it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltbLogging()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbLogging = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbLogging";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "w";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbLoggingResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbLoggingResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the Keyword Reporting row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblKeywordReporting()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblKeywordReporting = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblKeywordReporting";
            @__ctrl.Text = "Keyword Reporting";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblKeywordReportingResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblKeywordReportingResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Value box for the Keyword Reporting row, stored in tbKeywordReporting for the base class
        /// to fill.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltbKeywordReporting()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbKeywordReporting = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbKeywordReporting";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "w";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbKeywordReportingResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbKeywordReportingResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Caption for the Auto-Reply row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAutoReply()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAutoReply = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblAutoReply";
            @__ctrl.Text = "Auto-Reply";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblAutoReplyResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblAutoReplyResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Value box for the Auto-Reply row, the last row of the table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltbAutoReply()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbAutoReply = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbAutoReply";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "w";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbAutoReplyResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbAutoReplyResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Interleaves literal markup with the built controls: an opening literal with the div,
        /// heading and first label cell; then for each row a label, a literal closing that cell and
        /// opening the value cell, the text box, and a literal closing the row and opening the
        /// next. Adding or removing a row therefore means editing the literals on both sides of it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.emailgarbelix_ascx __ctrl)
        {
            // With view state off for this control and all its children, values that code assigns
            // to the text boxes are not carried across postbacks and have to be set again on every
            // request.
            __ctrl.EnableViewState = false;
            // AddParsedSubObject appends to the Controls collection in call order, and that order
            // is the render order of the HTML.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div class=\"group\">\r\n    <h1>IMF Tune Processing</h1>\r\n    <table>\r\n        <tr>\r\n            <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControllblHandlingAction();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td>"));
            System.Web.UI.WebControls.TextBox __ctrl3;
            __ctrl3 = this.__BuildControltbHandlingAction();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n            <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl4;
            __ctrl4 = this.__BuildControllblArchiving();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td>"));
            System.Web.UI.WebControls.TextBox __ctrl5;
            __ctrl5 = this.__BuildControltbArchiving();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n            <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.__BuildControllblLogging();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td>"));
            System.Web.UI.WebControls.TextBox __ctrl7;
            __ctrl7 = this.__BuildControltbLogging();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n            <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl8;
            __ctrl8 = this.__BuildControllblKeywordReporting();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td>"));
            System.Web.UI.WebControls.TextBox __ctrl9;
            __ctrl9 = this.__BuildControltbKeywordReporting();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n            <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl10;
            __ctrl10 = this.__BuildControllblAutoReply();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td>"));
            System.Web.UI.WebControls.TextBox __ctrl11;
            __ctrl11 = this.__BuildControltbAutoReply();
            __parser.AddParsedSubObject(__ctrl11);
            // Closes the last row, the table and the group div.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n    </table>\r\n</div>\r\n"));
        }

        /// <summary>
        /// ASP.NET calls this while creating the control, before Init. Running
        /// base.FrameworkInitialize first and then building the tree means every child field is set
        /// before any base-class lifecycle handler can use it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
