/*
 * Builds the login page's control tree. The constructor records the page and its master page as
 * file dependencies and turns output caching off, keeping both in static fields.
 * FrameworkInitialize then builds the tree and applies both to each instance. The tree sets the
 * master page and registers two content templates. When a template is instantiated, its builder
 * methods create each control, assign it to the page field of the same name, fill its text from
 * local resources and append it to its parent in render order. Two required-field validators watch
 * the user-name and password boxes, and two callout extenders, which need the ScriptManager placed
 * earlier in the same template, show their messages.
 */
namespace ASP {
    
    
    /// <summary>
    /// login_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class login_aspx : global::GarbeLix.Moderator.LoginPage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of this page type; the first constructor call sets it, so the
        /// dependency list is wrapped only once rather than on each request.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped list of the page and master page paths, built once in the constructor and handed
        /// to AddWrappedFileDependencies for every instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// One settings object shared by all instances; it stays null until the first constructor
        /// call fills it.
        /// </summary>
        private static global::System.Web.UI.OutputCacheParameters @__outputCacheSettings;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="login_aspx"/> class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public login_aspx() {
            string[] dependencies;
            // The app-relative path identifies this page to the framework, and the local resources
            // that GetLocalResourceObject reads throughout this class are looked up for this path.
            this.AppRelativeVirtualPath = "~/login.aspx";
            // First-instance check. The two paths are the page and its master, so a change to
            // either file is tracked as a dependency of this page.
            if ((global::ASP.login_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/login.aspx";
                dependencies[1] = "~/login.master";
                global::ASP.login_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.login_aspx.@__initialized = true;
            }
            // Location None disables output caching, so every request runs the page instead of
            // being served a stored copy. This matters here because the error panel's visibility
            // can differ per request.
            if ((global::ASP.login_aspx.@__outputCacheSettings == null)) {
                global::System.Web.UI.OutputCacheParameters @__outputCaheSetting = new global::System.Web.UI.OutputCacheParameters();
                @__outputCaheSetting.Location = global::System.Web.UI.OutputCacheLocation.None;
                global::ASP.login_aspx.@__outputCacheSettings = @__outputCaheSetting;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Explicit cast. If Context.Profile holds some other profile type, this throws
                // InvalidCastException; a null profile is returned as null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // Same explicit cast for the application instance. It throws if the running
                // application object is not of the global_asax type.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            // Template for the "head" placeholder. It contributes only a line break to the master
            // page's head region.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            global::System.Web.UI.ScriptManager @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptManager();
            // Assigning the control to the page field before returning lets page code reach it by
            // name. The ScriptManager has to be in the tree before the callout extenders, which
            // depend on it.
            this.ScriptManager1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ScriptManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllblWelcome() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.lblWelcome = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblWelcome";
            // This inline text is replaced on the next line by the resource value, so the resource
            // file, not this literal, decides what renders. The resource key used is
            // lblTitleResource1, not one named after this control.
            @__ctrl.Text = "Welcome to the IMF Tune Moderator.";
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("lblTitleResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllblMessage() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.lblMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblMessage";
            // Same pattern: the value under lblMessageResource1 replaces this default sentence as
            // soon as it is assigned.
            @__ctrl.Text = "Please enter your credentials below to login.";
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("lblMessageResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblLoginError() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblLoginError = @__ctrl;
            // ApplyStyleSheetSkin applies the page's stylesheet-theme skin before the properties
            // below are set, so the values set here take precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblLoginError";
            @__ctrl.Text = "Invalid user name or password.";
            // Text and tooltip both come from lblLoginErrorResource1, replacing the inline default
            // message.
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("lblLoginErrorResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("lblLoginErrorResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlLoginError() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.pnlLoginError = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pnlLoginError";
            // The panel starts hidden, and an invisible Panel renders none of its children. The
            // error label built below therefore appears only after something sets Visible to true.
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "invalid";
            // The label is built first and then added as the panel's child, followed by
            // whitespace, so it renders inside the panel's div styled with the "invalid" class.
            global::System.Web.UI.WebControls.Label lblLoginError1 = this.@__BuildControllblLoginError();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(lblLoginError1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllblLogin() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.lblLogin = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblLogin";
            @__ctrl.Text = "User name";
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("lblLoginResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltbLogin() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.tbLogin = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tbLogin";
            @__ctrl.CssClass = "w";
            // The starting value of the box comes from resources. The CSS class "w" is shared with
            // the password box so both fields size alike.
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("tbLoginResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("tbLoginResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllblPassword() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.lblPassword = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "lblPassword";
            @__ctrl.Text = "Password";
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("lblPasswordResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltbPassword() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.tbPassword = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tbPassword";
            // Password mode renders an input of type password, so the characters the user types
            // are masked.
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.CssClass = "w";
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("tbPasswordResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("tbPasswordResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlcbRememberMe() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.cbRememberMe = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cbRememberMe";
            // Starts checked, so the option is on unless the user clears it. The inline caption is
            // then replaced by the resource text.
            @__ctrl.Checked = true;
            @__ctrl.Text = "Remember me";
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("cbRememberMeResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("cbRememberMeResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnLogin() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnLogin = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnLogin";
            @__ctrl.Text = "Login";
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("btnLoginResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            // The resource text replaces the inline "Login" caption set two lines above.
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("btnLoginResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            // Removing the handler before adding it keeps exactly one subscription to
            // btnLogin_Click on this control, so a single click raises the handler once.
            @__ctrl.Click -= new System.EventHandler(this.btnLogin_Click);
            @__ctrl.Click += new System.EventHandler(this.btnLogin_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlrfvLogin() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.rfvLogin = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rfvLogin";
            // Must equal the ID given to the user-name TextBox. If either is renamed alone, the
            // framework cannot find the validator's target and raises an error.
            @__ctrl.ControlToValidate = "tbLogin";
            // Display None renders no inline text at the validator's position. The ErrorMessage
            // set next is what the callout extender shows instead.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetLocalResourceObject("RequiredFieldValidator1Resource1.ErrorMessage"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("RequiredFieldValidator1Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("RequiredFieldValidator1Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlrfvPassword() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.rfvPassword = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rfvPassword";
            // Must equal the password TextBox's ID, for the same reason as the user-name
            // validator.
            @__ctrl.ControlToValidate = "tbPassword";
            // No inline display; the message reaches the user only through the password callout.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetLocalResourceObject("RequiredFieldValidator2Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = global::System.Convert.ToString(this.GetLocalResourceObject("RequiredFieldValidator2Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetLocalResourceObject("RequiredFieldValidator2Resource1.ErrorMessage"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlrfvLoginCallout() {
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ValidatorCalloutExtender();
            this.rfvLoginCallout = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rfvLoginCallout";
            // Must name the user-name validator's ID. The extender shows that validator's
            // ErrorMessage as a popup beside the field when validation fails.
            @__ctrl.TargetControlID = "rfvLogin";
            @__ctrl.Enabled = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlrfvPasswordCallout() {
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ValidatorCalloutExtender();
            this.rfvPasswordCallout = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rfvPasswordCallout";
            // Points at the password validator's ID, pairing this callout with it.
            @__ctrl.TargetControlID = "rfvPassword";
            @__ctrl.Enabled = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(global::System.Web.UI.Control @__ctrl) {
            // Template for "ContentPlaceHolder1". Each AddParsedSubObject call appends a child, so
            // the order of the calls below is the order of the rendered HTML, with markup literals
            // wrapping each control inside the login box table.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            // The ScriptManager is appended before anything else, ahead of the callout extenders
            // that need it present on the page.
            global::System.Web.UI.ScriptManager ScriptManager11 = this.@__BuildControlScriptManager1();
            @__parser.AddParsedSubObject(ScriptManager11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"login\">\r\n    <table class=\"c\">\r\n    <tr><td height=\"60\"><img id=\"product\" src" +
                    "=\"images/Banner-468x60.gif\" /></td></tr>\r\n    <tr><td>\r\n        <div id=\"logi" +
                    "nbox\">\r\n            <div class=\"i\">\r\n                <h1>"));
            global::System.Web.UI.WebControls.Literal lblWelcome1 = this.@__BuildControllblWelcome();
            @__parser.AddParsedSubObject(lblWelcome1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    \r\n                </h1>\r\n                <p>"));
            global::System.Web.UI.WebControls.Literal lblMessage1 = this.@__BuildControllblMessage();
            @__parser.AddParsedSubObject(lblMessage1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n            </div>\r\n            "));
            // The error panel sits between the intro text and the credentials table, and renders
            // nothing while hidden.
            global::System.Web.UI.WebControls.Panel pnlLoginError1 = this.@__BuildControlpnlLoginError();
            @__parser.AddParsedSubObject(pnlLoginError1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"e\">\r\n                <table>\r\n                    <tr>\r\n    " +
                    "                    <td class=\"l\">"));
            global::System.Web.UI.WebControls.Literal lblLogin1 = this.@__BuildControllblLogin();
            @__parser.AddParsedSubObject(lblLogin1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                        <td>"));
            global::System.Web.UI.WebControls.TextBox tbLogin1 = this.@__BuildControltbLogin();
            @__parser.AddParsedSubObject(tbLogin1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                    <tr>\r\n                  " +
                    "      <td class=\"l\">"));
            global::System.Web.UI.WebControls.Literal lblPassword1 = this.@__BuildControllblPassword();
            @__parser.AddParsedSubObject(lblPassword1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                        <td>"));
            global::System.Web.UI.WebControls.TextBox tbPassword1 = this.@__BuildControltbPassword();
            @__parser.AddParsedSubObject(tbPassword1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r" +
                    "\n            <div>"));
            global::System.Web.UI.WebControls.CheckBox cbRememberMe1 = this.@__BuildControlcbRememberMe();
            @__parser.AddParsedSubObject(cbRememberMe1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n            <div id=\"logo\"><img src=\"images/dalnorix_minilogo_transparent.gif\" " +
                    "/></div>\r\n            <p>"));
            global::System.Web.UI.WebControls.Button btnLogin1 = this.@__BuildControlbtnLogin();
            @__parser.AddParsedSubObject(btnLogin1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n        </div>\r\n    </td></tr>\r\n    </table>\r\n</div>\r\n\r\n"));
            // Validators and callouts come after the login box markup. With Display None, they add
            // no visible text at this spot.
            global::System.Web.UI.WebControls.RequiredFieldValidator rfvLogin1 = this.@__BuildControlrfvLogin();
            @__parser.AddParsedSubObject(rfvLogin1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.RequiredFieldValidator rfvPassword1 = this.@__BuildControlrfvPassword();
            @__parser.AddParsedSubObject(rfvPassword1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            global::AjaxControlToolkit.ValidatorCalloutExtender rfvLoginCallout1 = this.@__BuildControlrfvLoginCallout();
            @__parser.AddParsedSubObject(rfvLoginCallout1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::AjaxControlToolkit.ValidatorCalloutExtender rfvPasswordCallout1 = this.@__BuildControlrfvPasswordCallout();
            @__parser.AddParsedSubObject(rfvPasswordCallout1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.login_aspx @__ctrl) {
            // The title starts empty and is replaced by the localized title at the end of this
            // method.
            @__ctrl.Title = "";
            // The master page must be chosen during initialization, before the content templates
            // below are placed into its placeholders. Setting it later in the page lifecycle
            // raises an error.
            @__ctrl.MasterPageFile = "~/login.master";
            // View state is off for the whole page, so properties changed in code, such as the
            // error panel's visibility, do not carry over to the next postback unless set again.
            // Posted form values such as the typed user name still arrive with the request.
            @__ctrl.EnableViewState = false;
            // Runs before the title lookup at the end of this method, so that resource resolves in
            // the culture chosen here.
            this.InitializeCulture();
            // Names must match ContentPlaceHolder IDs in the master page. The builder methods run
            // only when the master instantiates these templates.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            // The localized page title replaces the empty title set at the start.
            @__ctrl.Title = global::System.Convert.ToString(this.GetLocalResourceObject("PageResource1.Title"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Order matters. The tree must exist before dependencies and output cache settings are
            // applied, and both of those read static fields that the constructor filled.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.login_aspx.@__fileDependencies);
            this.InitOutputCache(global::ASP.login_aspx.@__outputCacheSettings);
        }
        
        /// <summary>
        /// Get TypeHashCode method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Constant the framework reads as the hash of this page type's control hierarchy.
            return -1247094324;
        }
        
        /// <summary>
        /// Process Request method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Hands the request to the base page lifecycle, which calls FrameworkInitialize and,
            // on postback, runs validation and the button's Click handler.
            base.ProcessRequest(context);
        }
    }
}
