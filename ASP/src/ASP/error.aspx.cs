/*
 * Builds the error page on login.master with output caching disabled. The body template lays
 * static login-box markup around four server controls created in order: a title label, a message
 * label, a read-only multiline exception text box that starts hidden, and a link to login.aspx.
 * Each builder stores its control in a page field, passes it through PrepareControl, then fills
 * text and tooltips from page-local resources via LocalText. The head template adds only a line
 * break.
 */
using System;
using System.Globalization;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

using GarbeLix.Moderator;

namespace ASP
{
    public class error_aspx : ErrorPage, IRequiresSessionState
    {
        public error_aspx()
        {
            AppRelativeVirtualPath = "~/error.aspx";
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            MasterPageFile = "~/login.master";
            // Runs before the title lookup so the resource is read under the culture this sets.
            InitializeCulture();
            AddContentTemplate("head", new CompiledTemplateBuilder(BuildHeadContent));
            AddContentTemplate("ContentPlaceHolder1", new CompiledTemplateBuilder(BuildBodyContent));
            Title = LocalText("PageResource1.Title");

            // No caching location means every error request renders afresh.
            OutputCacheParameters cacheSettings = new OutputCacheParameters();
            cacheSettings.Location = OutputCacheLocation.None;
            InitOutputCache(cacheSettings);
        }

        private string LocalText(string key)
        {
            // Formats the resource object as a string under the current culture.
            return Convert.ToString(GetLocalResourceObject(key), CultureInfo.CurrentCulture);
        }

        private void PrepareControl(Control control)
        {
            // Setting TemplateControl makes app-relative URLs such as the link's "~/login.aspx"
            // resolve against this page.
            control.TemplateControl = this;
            // Applies the page's stylesheet skin before the builders set their own properties, so
            // the values they assign afterwards replace skin values.
            control.ApplyStyleSheetSkin(this);
        }

        private void BuildHeadContent(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        private void BuildBodyContent(Control container)
        {
            IParserAccessor parser = container;
            // Opens the layout table and login box; the banner image path is relative to the page.
            parser.AddParsedSubObject(new LiteralControl("\r\n\r\n<div id=\"login\">\r\n    <table class=\"c\">\r\n    <tr><td><img id=\"product\" src=\"images/Banner-468x60.gif\" /></td></tr>\r\n    <tr><td>\r\n        <div id=\"loginbox\">\r\n            <div class=\"i\">\r\n                <h1>"));
            parser.AddParsedSubObject(BuildTitleLabel());
            parser.AddParsedSubObject(new LiteralControl("</h1>\r\n                <p>"));
            parser.AddParsedSubObject(BuildMessageLabel());
            parser.AddParsedSubObject(new LiteralControl("</p>\r\n            </div>\r\n            <p>"));
            // The box sits inside a paragraph and renders nothing until something sets Visible to
            // true.
            parser.AddParsedSubObject(BuildExceptionBox());
            parser.AddParsedSubObject(new LiteralControl("</p>\r\n            "));
            parser.AddParsedSubObject(BuildLoginLink());
            parser.AddParsedSubObject(new LiteralControl("\r\n        </div>\r\n    </td></tr>\r\n    </table>\r\n</div>\r\n"));
        }

        private Label BuildTitleLabel()
        {
            Label label = new Label();
            lblTitle = label;
            PrepareControl(label);
            label.ID = "lblTitle";
            label.Text = LocalText("lblTitleResource1.Text");
            label.ToolTip = LocalText("lblTitleResource1.ToolTip");
            return label;
        }

        private Label BuildMessageLabel()
        {
            Label label = new Label();
            lblMessage = label;
            PrepareControl(label);
            label.ID = "lblMessage";
            label.Text = LocalText("lblMessageResource1.Text");
            label.ToolTip = LocalText("lblMessageResource1.ToolTip");
            return label;
        }

        private TextBox BuildExceptionBox()
        {
            TextBox textBox = new TextBox();
            tbException = textBox;
            PrepareControl(textBox);
            textBox.ID = "tbException";
            textBox.ReadOnly = true;
            textBox.TextMode = TextBoxMode.MultiLine;
            // Spans the full box width with 15 visible rows; the user cannot edit it.
            textBox.Width = new Unit(100d, UnitType.Percentage);
            textBox.Rows = 15;
            textBox.Visible = false;
            return textBox;
        }

        private HyperLink BuildLoginLink()
        {
            HyperLink link = new HyperLink();
            lnkLogin = link;
            PrepareControl(link);
            link.ID = "lnkLogin";
            // Resolved against the application root when rendered.
            link.NavigateUrl = "~/login.aspx";
            link.ToolTip = LocalText("lnkLoginResource1.ToolTip");
            link.Text = LocalText("lnkLoginResource1.Text");
            return link;
        }
    }
}
