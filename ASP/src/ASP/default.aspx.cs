/*
 * Builds the main page on secure.master. During framework initialization it sets the master page,
 * culture, title and disables output caching, then registers two content templates. The head
 * template writes an inline script holding the current culture's full and short month names and
 * its short date pattern, each escaped for a single-quoted JavaScript string, and immediately
 * passes the pattern to serverDateFormatToRE, so that function has to be loaded before this block
 * runs. The body template adds a ScriptManager with partial rendering and a webkit script, then
 * the email grid control, kept in the emailgrid1 field.
 */
using System;
using System.Globalization;
using System.Web.SessionState;
using System.Web.UI;
using GarbeLix.Moderator;

namespace ASP
{
    public class default_aspx : EmailsPage, IRequiresSessionState
    {
        public default_aspx()
        {
            AppRelativeVirtualPath = "~/default.aspx";
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            MasterPageFile = "~/secure.master";
            // Runs before the title lookup below so the resource is read under the culture this
            // sets.
            InitializeCulture();
            AddContentTemplate("head", new CompiledTemplateBuilder(BuildHeadContent));
            AddContentTemplate("ContentPlaceHolder1", new CompiledTemplateBuilder(BuildBodyContent));
            Title = LocalText("PageResource1.Title");

            // OutputCacheLocation.None keeps the response from being cached anywhere, so every
            // request rebuilds the page and its culture-dependent script.
            OutputCacheParameters cacheSettings = new OutputCacheParameters();
            cacheSettings.Location = OutputCacheLocation.None;
            InitOutputCache(cacheSettings);
        }

        private string LocalText(string key)
        {
            return Convert.ToString(GetLocalResourceObject(key), CultureInfo.CurrentCulture);
        }

        private static string JsQuote(string value)
        {
            // Puts a backslash before each apostrophe so the value fits inside a single-quoted
            // JavaScript literal, e.g. dd'.'MM becomes dd\'.\'MM; a null value throws.
            return value.Replace("'", "\\'");
        }

        private void BuildHeadContent(Control container)
        {
            // The container renders by calling head_content rather than through child controls.
            container.SetRenderMethodDelegate(head_content);
        }

        protected void head_content(HtmlTextWriter __w, Control parameterContainer)
        {
            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;

            __w.Write("\r\n        <script type=\"text/javascript\">\r\n        <!--\r\n            var months = new Array(\r\n            '");
            // The opening quote ends the previous write and a separator is written only before
            // months 2 to 12, giving 'January', 'February', … 'December' with no trailing comma.
            for (int month = 1; month <= 12; month++)
            {
                if (month > 1)
                {
                    __w.Write("',\r\n            '");
                }
                __w.Write(JsQuote(format.GetMonthName(month)));
            }

            __w.Write("'        \r\n            );\r\n            var months_short = new Array(\r\n            '");
            for (int month = 1; month <= 12; month++)
            {
                if (month > 1)
                {
                    __w.Write("',\r\n            '");
                }
                __w.Write(JsQuote(format.GetAbbreviatedMonthName(month)));
            }

            __w.Write("'\r\n            );\r\n            var server_date_format = '");
            // For en-US this writes M/d/yyyy.
            __w.Write(JsQuote(format.ShortDatePattern));
            __w.Write("';\r\n            var client_date_format_re = serverDateFormatToRE(server_date_format);\r\n        // -->\r\n        </script>\r\n");
        }

        private void BuildBodyContent(Control container)
        {
            // Children are added in order, and the literals keep the markup's whitespace between
            // controls.
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            // Added ahead of the grid, so it renders before it.
            parser.AddParsedSubObject(BuildScriptManager());
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(BuildEmailGrid());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        private ScriptManager BuildScriptManager()
        {
            ScriptManager scriptManager = new ScriptManager();
            scriptManager.TemplateControl = this;
            scriptManager.EnablePartialRendering = true;

            ScriptReference webkitScript = new ScriptReference();
            // Mono's ScriptReference writes a Path as it is given (no "~/" resolution), so the path
            // is relative to the page, which sits at the site root.
            webkitScript.Path = "scripts/webkit.js";
            scriptManager.Scripts.Add(webkitScript);

            return scriptManager;
        }

        private emailgrid_ascx BuildEmailGrid()
        {
            emailgrid_ascx grid = new emailgrid_ascx();
            emailgrid1 = grid;
            // Initializes the control created in code against this page; the ID "emailgrid1" is
            // set afterwards.
            grid.InitializeAsUserControl(Page);
            grid.ID = "emailgrid1";
            return grid;
        }
    }
}
