/*
 * Builds the warning page's control tree in the same way as the login page. The constructor
 * records the page and secure.master as file dependencies and turns output caching off, storing
 * both in static fields once per process, and FrameworkInitialize builds the tree and applies
 * both. The main content template holds a heading label and a message label whose text and
 * tooltips come only from local resources, so the resource file alone decides what the page says.
 * View state is left at its default here.
 */
namespace ASP {
    
    
    /// <summary>
    /// warn_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class warn_aspx : global::GarbeLix.Moderator.WarningPage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances; the first constructor call sets it, so the dependency list is
        /// wrapped only once.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped list of this page and secure.master, applied to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        private static global::System.Web.UI.OutputCacheParameters @__outputCacheSettings;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="warn_aspx"/> class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public warn_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/warn.aspx";
            if ((global::ASP.warn_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/warn.aspx";
                // A change to the master page is tracked as a dependency of this page, just like a
                // change to the page itself.
                dependencies[1] = "~/secure.master";
                global::ASP.warn_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.warn_aspx.@__initialized = true;
            }
            if ((global::ASP.warn_aspx.@__outputCacheSettings == null)) {
                global::System.Web.UI.OutputCacheParameters @__outputCaheSetting = new global::System.Web.UI.OutputCacheParameters();
                // Output caching is off, so each request renders the warning page instead of being
                // served a stored copy.
                @__outputCaheSetting.Location = global::System.Web.UI.OutputCacheLocation.None;
                global::ASP.warn_aspx.@__outputCacheSettings = @__outputCaheSetting;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Explicit cast; it throws InvalidCastException if Context.Profile is another
                // profile type, and returns null if there is no profile.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The "head" template contributes only a line break.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblTitle() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTitle";
            // There is no inline default, so the title text and tooltip are read from local
            // resources under lblTitleResource1.
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("lblTitleResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("lblTitleResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblMessage() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessage";
            // Same pattern under lblMessageResource1. Whatever text that resource holds is the
            // message shown.
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("lblMessageResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("lblMessageResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Appended in order: the title label inside an h1, then the message label inside a
            // paragraph.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<h1>"));
            global::System.Web.UI.WebControls.Label lblTitle1 = this.@__BuildControllblTitle();
            @__parser.AddParsedSubObject(lblTitle1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h1>\r\n<p>"));
            global::System.Web.UI.WebControls.Label lblMessage1 = this.@__BuildControllblMessage();
            @__parser.AddParsedSubObject(lblMessage1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n"));
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.warn_aspx @__ctrl) {
            @__ctrl.Title = "";
            // The master page must be set during initialization, before the templates below are
            // placed into its placeholders.
            @__ctrl.MasterPageFile = "~/secure.master";
            // Runs before the title lookup at the end of this method, so that resource resolves in
            // the selected culture.
            this.InitializeCulture();
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            // "head" and "ContentPlaceHolder1" must match placeholder IDs in secure.master. Each
            // builder runs when the master instantiates its template.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            // The localized title replaces the empty title set at the start of the method.
            @__ctrl.Title = global::System.Convert.ToString(this.GetLocalResourceObject("PageResource1.Title"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The tree is built before the static dependencies and cache settings from the
            // constructor are applied.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.warn_aspx.@__fileDependencies);
            this.InitOutputCache(global::ASP.warn_aspx.@__outputCacheSettings);
        }
        
        /// <summary>
        /// Get TypeHashCode method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Constant the framework reads as the hash of this page type's control hierarchy.
            return -1939160892;
        }
        
        /// <summary>
        /// Process Request method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Hands the request to the base page lifecycle, which calls FrameworkInitialize.
            base.ProcessRequest(context);
        }
    }
}
