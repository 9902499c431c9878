/*
 * Builds the control tree of a localized page that tells the visitor their browser is unsupported
 * and lists five accepted browsers, shown inside the content placeholders of the login master
 * page. The constructor fills type-wide static state once: the wrapped file dependency list and
 * output cache settings that turn caching off. FrameworkInitialize then builds the tree through
 * __BuildControlTree, which registers two content templates; the second, when instantiated, calls
 * seven label builders in a fixed order and interleaves them with static markup. The title and
 * every label take their text from local resources under the current culture, and
 * InitializeCulture runs before any of those lookups.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class unsupportedbrowser_aspx : GarbeLix.Moderator.UnsupportedBrowserPage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has stored the file dependencies; later instances skip the
        /// wrapping and reuse the static list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped form of the page and master file paths, shared by all instances and handed to
        /// AddWrappedFileDependencies for each new page object.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Cache settings shared by all instances; the constructor creates them, and
        /// FrameworkInitialize reads them after construction, so they are non-null by then.
        /// </summary>
        private static OutputCacheParameters __outputCacheSettings;

        [System.Diagnostics.DebuggerNonUserCode()]
        public unsupportedbrowser_aspx() {
            this.AppRelativeVirtualPath = "~/unsupportedbrowser.aspx";
            // Only the first construction builds the dependency list, which names both this page
            // file and the master file it uses.
            if ((unsupportedbrowser_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/unsupportedbrowser.aspx";
                dependencies[1] = "~/login.master";
                unsupportedbrowser_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                unsupportedbrowser_aspx.@__initialized = true;
            }
            if ((unsupportedbrowser_aspx.__outputCacheSettings == null)) {
                OutputCacheParameters __parameters;
                __parameters = new OutputCacheParameters();
                // Location None means this page's responses are not output cached, so every
                // request renders the page again.
                __parameters.Location = OutputCacheLocation.None;
                unsupportedbrowser_aspx.__outputCacheSettings = __parameters;
            }
        }

        protected DefaultProfile Profile {
            get {
                // Casts the request's profile; a profile of another type makes the cast throw
                // InvalidCastException.
                return ((DefaultProfile)(this.Context.Profile));
            }
        }

        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllblTitle() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.lblTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblTitle";
            @__ctrl.Text = "Unsupported Browser";
            // The localized value for the current culture replaces the inline text at once; if the
            // lookup yields null, Convert.ToString turns it into an empty string.
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblTitleResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllblText() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.lblText = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblText";
            @__ctrl.Text = "An unsupported browser was detected. Please use one of the following browsers" +
                " of the same or more recent version.";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblTextResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllblMSIE() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.lblMSIE = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblMSIE";
            @__ctrl.Text = "Microsoft Internet Explorer 6";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblMSIEResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllblFirefox() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.lblFirefox = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblFirefox";
            @__ctrl.Text = "Mozilla Firefox 3";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblFirefoxResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllblOpera() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.lblOpera = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblOpera";
            @__ctrl.Text = "Opera 10";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblOperaResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllblSafari() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.lblSafari = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblSafari";
            @__ctrl.Text = "Safari 4";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblSafariResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal @__BuildControllblChrome() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.lblChrome = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblChrome";
            @__ctrl.Text = "Google Chrome 4";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblChromeResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<h1>"));
            System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControllblTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Closes the heading opened just before the title, so the title renders as the h1
            // text; the markup then opens the paragraph for lblText.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h1>\r\n<p>"));
            System.Web.UI.WebControls.Literal @__ctrl2 = this.@__BuildControllblText();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Ends the paragraph and opens the list together with its first item; each later
            // literal closes one item and opens the next, and the final one closes the list.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n<ul>\r\n    <li>"));
            System.Web.UI.WebControls.Literal @__ctrl3 = this.@__BuildControllblMSIE();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</li>\r\n    <li>"));
            System.Web.UI.WebControls.Literal @__ctrl4 = this.@__BuildControllblFirefox();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</li>\r\n    <li>"));
            System.Web.UI.WebControls.Literal @__ctrl5 = this.@__BuildControllblOpera();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</li>\r\n    <li>"));
            System.Web.UI.WebControls.Literal @__ctrl6 = this.@__BuildControllblSafari();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</li>\r\n    <li>"));
            System.Web.UI.WebControls.Literal @__ctrl7 = this.@__BuildControllblChrome();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</li>\r\n</ul>"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(unsupportedbrowser_aspx @__ctrl) {
            // Cleared here and filled from resources at the end of this method, after
            // InitializeCulture has run.
            @__ctrl.Title = "";
            // Set before the content templates are added; their keys, head and
            // ContentPlaceHolder1, name placeholders that this master is expected to provide.
            @__ctrl.MasterPageFile = "~/login.master";
            // Runs before any resource lookup below or in the templates, so any culture it sets
            // applies to every lookup that follows.
            this.InitializeCulture();
            // Templates are registered here but instantiated later, when the master page builds
            // its placeholders; only then do the label builders run and fill the label fields.
            base.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            base.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // Only whitespace is added directly to the page; all visible output comes from the two
            // content templates.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            @__ctrl.Title = System.Convert.ToString(base.GetLocalResourceObject("PageResource1.Title"), System.Globalization.CultureInfo.CurrentCulture);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, then the tree is built, then the static dependency list
            // and cache settings prepared by the constructor are applied to this instance.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(unsupportedbrowser_aspx.@__fileDependencies);
            this.InitOutputCache(unsupportedbrowser_aspx.__outputCacheSettings);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 643276773;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
