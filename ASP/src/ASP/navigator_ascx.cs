/*
 * Builds a pager strip inside a "navigator" div for a Navigator control. The PageSelector
 * placeholder holds four LinkButtons for first, previous, next and last around a page label, then
 * a " - " separator and a record-count label; an extra label follows outside the placeholder.
 * Every button has CommandName "page" and raises its Command event into the inherited ButtonClick
 * method, which receives the button's CommandArgument through CommandEventArgs.
 * FrameworkInitialize calls __BuildControlTree, which calls __BuildControlPageSelector, which in
 * turn calls the button and label helpers; each helper stores its control in the matching
 * inherited field.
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
    /// Paging behaviour lives in the Navigator base class; this class only builds the child
    /// controls and wires their events.
    /// </summary>
    public class navigator_ascx : GarbeLix.Moderator.Navigator
    {

        private static bool __initialized;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public navigator_ascx()
        {
            // Sets the path that GetLocalResourceObject uses, so the button and label texts below
            // come from navigator.ascx's local resources.
            this.AppRelativeVirtualPath = "~/navigator.ascx";
            if ((global::ASP.navigator_ascx.__initialized == false))
            {
                global::ASP.navigator_ascx.__initialized = true;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the request's profile is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile
        {
            get
            {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// The cast throws if the HttpApplication for the request is not a global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates the jump-to-first-page button; the literal "[&lt;&lt;]" and "First Page" are
        /// overwritten by the resource lookups before the button is returned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlFirstButton()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.FirstButton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FirstButton";
            @__ctrl.Text = "[<<]";
            // This button sends the string "1", while the other three send the words "prev",
            // "next" and "last", so ButtonClick receives both a number and keywords through the
            // same argument.
            @__ctrl.CommandArgument = "1";
            @__ctrl.CommandName = "page";
            @__ctrl.CssClass = "first";
            @__ctrl.ToolTip = "First Page";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("FirstButtonResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("FirstButtonResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            // On a freshly created button the removal detaches nothing; the pair leaves exactly
            // one ButtonClick subscription, so one click raises one call.
            @__ctrl.Command -= new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            @__ctrl.Command += new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the previous-page button, with CommandArgument "prev" and class "previous".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlPrevButton()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.PrevButton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PrevButton";
            @__ctrl.Text = "[<]";
            @__ctrl.CommandArgument = "prev";
            @__ctrl.CommandName = "page";
            @__ctrl.CssClass = "previous";
            @__ctrl.ToolTip = "Previous Page";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("PrevButtonResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("PrevButtonResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Command -= new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            @__ctrl.Command += new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            return @__ctrl;
        }

        /// <summary>
        /// The page label has no Text of its own; it shows the resource text until code assigns the
        /// current page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblPage()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPage";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblPageResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblPageResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the next-page button, with CommandArgument "next"; the resource Text is set
        /// before the ToolTip, which has no effect on the result.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlNextButton()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.NextButton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NextButton";
            @__ctrl.Text = "[>]";
            @__ctrl.CommandArgument = "next";
            @__ctrl.CommandName = "page";
            @__ctrl.CssClass = "next";
            @__ctrl.ToolTip = "Next Page";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("NextButtonResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("NextButtonResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Command -= new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            @__ctrl.Command += new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the jump-to-last-page button, with CommandArgument "last" and class "last" for
        /// styling.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlLastButton()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.LastButton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LastButton";
            @__ctrl.Text = "[>>]";
            @__ctrl.CommandArgument = "last";
            @__ctrl.CommandName = "page";
            @__ctrl.CssClass = "last";
            @__ctrl.ToolTip = "Last Page";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("LastButtonResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("LastButtonResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Command -= new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            @__ctrl.Command += new System.Web.UI.WebControls.CommandEventHandler(this.ButtonClick);
            return @__ctrl;
        }

        /// <summary>
        /// Shows the record count after the separator; its initial text comes only from resources.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblRecordCount()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblRecordCount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblRecordCount";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblRecordCountResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblRecordCountResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Groups the whole page selector so that one Visible switch on PageSelector shows or hides
        /// all five paging controls, the separator and the record count together.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControlPageSelector()
        {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            this.PageSelector = @__ctrl;
            @__ctrl.ID = "PageSelector";
            // Turning view state off here also turns it off for every child, so text or visibility
            // that code sets on the buttons and labels is not restored on postback and must be set
            // again on each request.
            @__ctrl.EnableViewState = false;
            System.Web.UI.WebControls.LinkButton __ctrl2;
            __ctrl2 = this.__BuildControlFirstButton();
            // Children are added to the placeholder, not to the navigator, in the order first,
            // previous, page label, next, last.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.WebControls.LinkButton __ctrl3;
            __ctrl3 = this.__BuildControlPrevButton();
            __parser.AddParsedSubObject(__ctrl3);
            System.Web.UI.WebControls.Label __ctrl4;
            __ctrl4 = this.__BuildControllblPage();
            __parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.WebControls.LinkButton __ctrl5;
            __ctrl5 = this.__BuildControlNextButton();
            __parser.AddParsedSubObject(__ctrl5);
            System.Web.UI.WebControls.LinkButton __ctrl6;
            __ctrl6 = this.__BuildControlLastButton();
            __parser.AddParsedSubObject(__ctrl6);
            // Literal separator rendered between the last-page button and the record count.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" -             \r\n        "));
            System.Web.UI.WebControls.Label __ctrl7;
            __ctrl7 = this.__BuildControllblRecordCount();
            __parser.AddParsedSubObject(__ctrl7);
            return @__ctrl;
        }

        /// <summary>
        /// lblExtra sits outside PageSelector, so it stays visible when the placeholder is hidden.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblExtra()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblExtra = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblExtra";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblExtraResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblExtraResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// The navigator's own children are the opening div literal, the PageSelector placeholder,
        /// a whitespace literal, lblExtra and the closing div literal, in that render order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.navigator_ascx __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div class=\"navigator\">\r\n    "));
            System.Web.UI.WebControls.PlaceHolder __ctrl2;
            __ctrl2 = this.__BuildControlPageSelector();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Label __ctrl3;
            __ctrl3 = this.__BuildControllblExtra();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n\r\n"));
        }

        /// <summary>
        /// Runs during control creation, before Init, so FirstButton through lblExtra are all
        /// assigned and their Command handlers attached before the base class's lifecycle code
        /// runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
