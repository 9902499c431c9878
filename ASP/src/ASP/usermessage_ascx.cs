/*
 * Builds a message box for a UserMessageControl: the pnlMessage panel holds the litText Literal
 * for the message and a Button that starts hidden. FrameworkInitialize calls __BuildControlTree,
 * which builds the panel; the panel's helper builds the literal and the button and stores each in
 * its inherited field. Clicks on the button go to the inherited LinkButton_Click handler.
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
    public class usermessage_ascx : GarbeLix.Moderator.UserMessageControl
    {

        private static bool __initialized;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public usermessage_ascx()
        {
            // Sets the path used to resolve this control's resources and relative URLs.
            this.AppRelativeVirtualPath = "~/usermessage.ascx";
            if ((global::ASP.usermessage_ascx.__initialized == false))
            {
                global::ASP.usermessage_ascx.__initialized = true;
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the request's profile is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile
        {
            get
            {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }

        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControllitText()
        {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.litText = @__ctrl;
            @__ctrl.ID = "litText";
            return @__ctrl;
        }

        /// <summary>
        /// Despite its field name, LinkButton is a push Button, not a LinkButton control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlLinkButton()
        {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.LinkButton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LinkButton";
            // A control with Visible false is not rendered, so no click can post back until code
            // makes the button visible.
            @__ctrl.Visible = false;
            // Removing before adding leaves exactly one LinkButton_Click subscription on the new
            // button.
            @__ctrl.Click -= new System.EventHandler(this.LinkButton_Click);
            @__ctrl.Click += new System.EventHandler(this.LinkButton_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlMessage()
        {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pnlMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlMessage";
            // The literal and the button are children of pnlMessage, so hiding the panel hides
            // both.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Literal __ctrl2;
            __ctrl2 = this.__BuildControllitText();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Button __ctrl3;
            __ctrl3 = this.__BuildControlLinkButton();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.usermessage_ascx __ctrl)
        {
            // The panel and its children are fully built before the panel is added, followed by a
            // trailing newline literal.
            System.Web.UI.WebControls.Panel __ctrl2;
            __ctrl2 = this.__BuildControlpnlMessage();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        /// <summary>
        /// Builds the tree after the base initialisation, so pnlMessage, litText and LinkButton
        /// exist before Init.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
