/*
 * Builds the change-password page on top of GarbeLix.Moderator.ChangePwdPage. When the framework
 * calls FrameworkInitialize, the control-tree builder assigns the secure.master master page,
 * applies the request culture, and registers two content templates. The head template writes a
 * script that reads the base page's IncorrectPasswordBox and PasswordChangedBox values at render
 * time and uses them to decide which popup div to show. The main template assembles the password
 * form, two popup panels, required-field and compare validators, and callout extenders that
 * display the validator messages. Static fields hold file dependencies and cache settings that the
 * first instance computes and every later request reuses.
 */
namespace ASP {
    /// <summary>
    /// Represents the changepwd_aspx class.
    /// </summary>
    #line 1 "app_web_hkhkf4l_.cs"
	public class changepwd_aspx : GarbeLix.Moderator.ChangePwdPage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
#line default
#line hidden
        
        /// <summary>
        /// Set by the first constructor run so the dependency array is built only once per
        /// application domain. Later instances skip the block and reuse __fileDependencies as it
        /// stands.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped list of the page and master file paths. FrameworkInitialize hands it
        /// to AddWrappedFileDependencies on every request, so it must be filled before that call,
        /// which the constructor guarantees.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Holds the shared output cache settings. It stays null until the first constructor run
        /// creates it, then it is passed to InitOutputCache for every request.
        /// </summary>
        private static System.Web.UI.OutputCacheParameters @__outputCacheSettings;
        
#line 1 "app_web_hkhkf4l_.cs"
        /// <summary>
        /// Sets the app-relative path and fills the two static fields on first construction. Both
        /// ~/changepwd.aspx and ~/secure.master are listed as dependencies because the rendered
        /// page is built from the master's markup as well as its own. The null check on the cache
        /// settings is separate from the __initialized flag, so each field is created at most once.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public changepwd_aspx() {
            string[] dependencies;
#line 10 "app_web_hkhkf4l_.cs"
            this.AppRelativeVirtualPath = "~/changepwd.aspx";
            if ((ASP.changepwd_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/changepwd.aspx";
                dependencies[1] = "~/secure.master";
                ASP.changepwd_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.changepwd_aspx.@__initialized = true;
            }
            if ((ASP.changepwd_aspx.@__outputCacheSettings == null)) {
                System.Web.UI.OutputCacheParameters outputCacheSettings = new System.Web.UI.OutputCacheParameters();
                // OutputCacheLocation.None turns output caching off. Each request therefore runs
                // the page and its click handlers instead of receiving a stored copy, which the
                // head script needs because the popup flags it prints differ from one request to
                // the next.
                outputCacheSettings.Location = System.Web.UI.OutputCacheLocation.None;
                ASP.changepwd_aspx.@__outputCacheSettings = outputCacheSettings;
            }
        }
#line default
#line hidden
        
        /// <summary>
        /// Gives typed access to the request's profile. The cast assumes the configured profile
        /// object is a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gives typed access to the running application object, cast to global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Fills the head placeholder by installing a render delegate rather than adding child
        /// controls. As a result, __RenderContent1 writes its markup straight to the output stream
        /// when the page renders.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
#line 28 "app_web_hkhkf4l_.cs"
        }
        /// <summary>
        /// Writes the jQuery and common.js script includes plus a document-ready handler. Because
        /// this runs at render time, after postback events, IncorrectPasswordBox and
        /// PasswordChangedBox hold whatever values the click handlers set during this same request.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
#line 28 "app_web_hkhkf4l_.cs"
 __w.Write("\r\n<script type=\"text/javascript\" src=\"scripts/jquery-1.4.2.min.js\"></script>\r\n<script type=\"text/javascript\" src=\"scripts/common.js\"></script>\r\n<script type=\"text/javascript\">\r\n<!--\r\n    $(function() {\r\n        if(");
#line default
#line hidden
#line 36 "app_web_hkhkf4l_.cs"
// The lowered string becomes the condition of the first JavaScript if, so it must read as a valid
// script expression. For example, a boolean gives True, ToLower turns it into true, and on page
// load changeToVisible('incorrectPassword') runs.
__w.Write(IncorrectPasswordBox.ToString().ToLower());
#line default
#line hidden
#line 36 "app_web_hkhkf4l_.cs"
__w.Write(") \r\n        {\r\n            changeToVisible(\'incorrectPassword\');\r\n        }\r\n        if" +
            "(");
#line default
#line hidden
#line 39 "app_web_hkhkf4l_.cs"
// Uses the same pattern for the success popup: a lowered false skips the call, and true calls
// changeToVisible('passwordChanged'). The two checks are independent, so if both values are true,
// both calls run.
__w.Write(PasswordChangedBox.ToString().ToLower());
#line default
#line hidden
#line 39 "app_web_hkhkf4l_.cs"
__w.Write(")\r\n        {\r\n            changeToVisible(\'passwordChanged\');\r\n        }\r\n    });\r\n//-->\r\n</script>\r\n");
#line default
#line hidden
        }
        
        /// <summary>
        /// Creates the ScriptManager that the AJAX callout extenders on this page rely on. Only its
        /// TemplateControl is set, so it keeps every other default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControl__control2() {
            System.Web.UI.ScriptManager @__ctrl;
#line 10 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.ScriptManager();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the current-password label and stores it in the lblOldPwd field. The inline
        /// English text is assigned first, then the lblOldPwdResource1 resource for the current
        /// culture replaces it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblOldPwd() {
            System.Web.UI.WebControls.Label @__ctrl;
#line 60 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Label();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.lblOldPwd = @__ctrl;
#line 60 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 60 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 60 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "lblOldPwd";
#line default
#line hidden
#line 60 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "Current Password";
            
#line default
#line hidden
#line 60 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("lblOldPwdResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 60 "app_web_hkhkf4l_.cs"
            // Because this resource assignment comes after the inline Text, the localized value is
            // the one that stays. Editing the inline string alone therefore changes nothing
            // visible.
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblOldPwdResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the current-password input and stores it in tbOldPwd. Its ID string is what
        /// rfvOldPwd names in ControlToValidate, so the two must change together.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltbOldPwd() {
            System.Web.UI.WebControls.TextBox @__ctrl;
#line 64 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.tbOldPwd = @__ctrl;
#line 64 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 64 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 64 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "tbOldPwd";
#line 64 "app_web_hkhkf4l_.cs"
            // Password mode renders a masked input, and the box does not write its Text back into
            // the markup. After a postback that fails, the user has to type the password again.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
#line default
#line hidden
#line 64 "app_web_hkhkf4l_.cs"
            // The class w is shared by all three password boxes, so a style change to it affects
            // the whole form.
            @__ctrl.CssClass = "w";
#line default
#line hidden
#line 64 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("tbOldPwdResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 64 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("tbOldPwdResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the new-password label. As with the other labels, the later resource assignment
        /// overrides the inline text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblNewPwd() {
            System.Web.UI.WebControls.Label @__ctrl;
#line 67 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Label();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.lblNewPwd = @__ctrl;
#line 67 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 67 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 67 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "lblNewPwd";
#line 67 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "New Password";
            
#line default
#line hidden
#line 67 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblNewPwdResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 67 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("lblNewPwdResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the new-password input. Its ID tbNewPwd is referenced by two validators:
        /// rfvNewPwd checks that it is not empty, and cfvConfirmPwd uses it as the reference value
        /// through ControlToCompare.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltbNewPwd() {
            System.Web.UI.WebControls.TextBox @__ctrl;
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.tbNewPwd = @__ctrl;
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "tbNewPwd";
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
#line default
#line hidden
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl.CssClass = "w";
#line default
#line hidden
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("tbNewPwdResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 71 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("tbNewPwdResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirm-password label, whose displayed text comes from the
        /// lblConfirmPwdResource1 resources.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblConfirmPwd() {
            System.Web.UI.WebControls.Label @__ctrl;
#line 74 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Label();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.lblConfirmPwd = @__ctrl;
#line 74 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 74 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 74 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "lblConfirmPwd";
#line 74 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "Confirm Password";
            
#line default
#line hidden
#line 74 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("lblConfirmPwdResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 74 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblConfirmPwdResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirm-password input. Two validators check it by its ID string,
        /// rfvConfirmPwd for presence and cfvConfirmPwd for equality with tbNewPwd.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltbConfirmPwd() {
            System.Web.UI.WebControls.TextBox @__ctrl;
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.tbConfirmPwd = @__ctrl;
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "tbConfirmPwd";
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
#line default
#line hidden
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl.CssClass = "w";
#line default
#line hidden
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("tbConfirmPwdResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 78 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("tbConfirmPwdResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Submit button and wires its Click to UpdatePwdBtn_Click on the base page.
        /// CausesValidation keeps its default, so the page validators run before Click is raised.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlOKBtn() {
            System.Web.UI.WebControls.Button @__ctrl;
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Button();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.OKBtn = @__ctrl;
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "OKBtn";
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "Submit";
            
#line default
#line hidden
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("OKBtnResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("OKBtnResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 84 "app_web_hkhkf4l_.cs"
            // Removing an equal delegate first keeps a single subscription, even if this builder
            // runs more than once against the same page instance. Removing a handler that is not
            // attached does nothing.
            @__ctrl.Click -= new System.EventHandler(this.UpdatePwdBtn_Click);
            
#line default
#line hidden
#line 84 "app_web_hkhkf4l_.cs"
            @__ctrl.Click += new System.EventHandler(this.UpdatePwdBtn_Click);
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Cancel button and wires its Click to CancelBtn_Click on the base page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlCancelBtn() {
            System.Web.UI.WebControls.Button @__ctrl;
#line 86 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Button();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.CancelBtn = @__ctrl;
#line 86 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 86 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 86 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "CancelBtn";
#line 86 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "Cancel";
            
#line default
#line hidden
#line 86 "app_web_hkhkf4l_.cs"
            // Without this setting, an empty required field would stop the Cancel postback through
            // the validators. The user could then not leave the form without filling in all three
            // boxes.
            @__ctrl.CausesValidation = false;
#line default
#line hidden
#line 86 "app_web_hkhkf4l_.cs"
            @__ctrl.Click -= new System.EventHandler(this.CancelBtn_Click);
            
#line default
#line hidden
#line 86 "app_web_hkhkf4l_.cs"
            @__ctrl.Click += new System.EventHandler(this.CancelBtn_Click);
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the heading label for the incorrect-password popup. View state is off for the
        /// popup controls because their text is rebuilt from resources on every request and does
        /// not need to round-trip.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblIncorrectPasswordTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Label();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.lblIncorrectPasswordTitle = @__ctrl;
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "lblIncorrectPasswordTitle";
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "Password Error";
            
#line default
#line hidden
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl.EnableViewState = false;
#line default
#line hidden
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("lblIncorrectPasswordTitleResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 92 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblIncorrectPasswordTitleResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the message label for the incorrect-password popup. The inline sentence is
        /// replaced by the lblIncorrectPasswordResource1 text for the current culture.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblIncorrectPassword() {
            System.Web.UI.WebControls.Label @__ctrl;
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Label();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.lblIncorrectPassword = @__ctrl;
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "lblIncorrectPassword";
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "The password you entered is not correct. Please re-enter the information.";
            
#line default
#line hidden
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl.EnableViewState = false;
#line default
#line hidden
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("lblIncorrectPasswordResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 96 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblIncorrectPasswordResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the OK button in the incorrect-password popup. No server Click handler is
        /// attached to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlOKBtn1() {
            System.Web.UI.WebControls.Button @__ctrl;
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Button();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.OKBtn1 = @__ctrl;
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "OKBtn1";
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "OK";
            
#line default
#line hidden
#line 100 "app_web_hkhkf4l_.cs"
            // Calls changeToVisible('incorrectPassword') and then returns false. Returning false
            // cancels the button's submit, so dismissing the error stays in the browser with no
            // postback.
            @__ctrl.OnClientClick = "changeToVisible(\'incorrectPassword\');return false;";
            
#line default
#line hidden
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl.EnableViewState = false;
#line default
#line hidden
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("OKBtn1Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 100 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("OKBtn1Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the heading label for the success popup, shown when the head script's second
        /// condition is true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPasswordChangedTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Label();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.lblPasswordChangedTitle = @__ctrl;
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "lblPasswordChangedTitle";
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "Password Changed";
            
#line default
#line hidden
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl.EnableViewState = false;
#line default
#line hidden
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("lblPasswordChangedTitleResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 106 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblPasswordChangedTitleResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the success message label. Text and ToolTip are both replaced from the
        /// lblPasswordChangedResource1 resources.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPasswordChanged() {
            System.Web.UI.WebControls.Label @__ctrl;
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Label();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.lblPasswordChanged = @__ctrl;
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "lblPasswordChanged";
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "Your password has been changed successfully.";
            
#line default
#line hidden
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl.EnableViewState = false;
#line default
#line hidden
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("lblPasswordChangedResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 110 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("lblPasswordChangedResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the OK button in the success popup, which posts back to OKBtn2_Click on the base
        /// page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlOKBtn2() {
            System.Web.UI.WebControls.Button @__ctrl;
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.Button();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.OKBtn2 = @__ctrl;
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "OKBtn2";
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = "OK";
            
#line default
#line hidden
#line 112 "app_web_hkhkf4l_.cs"
            // Unlike OKBtn1, this handler returns true. After the script call, the form still
            // submits and OKBtn2_Click runs on the server.
            @__ctrl.OnClientClick = "changeToVisible(\'passwordChanged\');return true;";
            
#line default
#line hidden
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.EnableViewState = false;
#line default
#line hidden
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("OKBtn2Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("OKBtn2Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 112 "app_web_hkhkf4l_.cs"
            // Uses the same remove-then-add step as the other server buttons, leaving exactly one
            // OKBtn2_Click subscription.
            @__ctrl.Click -= new System.EventHandler(this.OKBtn2_Click);
            
#line default
#line hidden
#line 112 "app_web_hkhkf4l_.cs"
            @__ctrl.Click += new System.EventHandler(this.OKBtn2_Click);
            
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the current password. It fails when tbOldPwd is
        /// empty or holds only whitespace, since the validator trims the value before comparing it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlrfvOldPwd() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
#line 118 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.rfvOldPwd = @__ctrl;
#line 118 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 118 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 118 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "rfvOldPwd";
#line 118 "app_web_hkhkf4l_.cs"
            // ControlToValidate is resolved by ID within the same naming container. Renaming
            // tbOldPwd without updating this string makes the page throw when the validator looks
            // for its target.
            @__ctrl.ControlToValidate = "tbOldPwd";
#line default
#line hidden
#line 118 "app_web_hkhkf4l_.cs"
            // Display None keeps the validator from showing its own text on the page. The matching
            // ValidatorCalloutExtender shows the ErrorMessage instead.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
#line default
#line hidden
#line 118 "app_web_hkhkf4l_.cs"
            @__ctrl.ErrorMessage = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator1Resource1.ErrorMessage"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 118 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator1Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 118 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator1Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the new password, using the
        /// RequiredFieldValidator2Resource1 resources for its message and tooltip.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlrfvNewPwd() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.rfvNewPwd = @__ctrl;
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "rfvNewPwd";
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.ControlToValidate = "tbNewPwd";
#line default
#line hidden
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
#line default
#line hidden
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator2Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator2Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 124 "app_web_hkhkf4l_.cs"
            @__ctrl.ErrorMessage = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator2Resource1.ErrorMessage"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the confirmation box. It is the only check that
        /// catches an empty confirmation, because the compare validator skips empty input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlrfvConfirmPwd() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.rfvConfirmPwd = @__ctrl;
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "rfvConfirmPwd";
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.ControlToValidate = "tbConfirmPwd";
#line default
#line hidden
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
#line default
#line hidden
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator3Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.ErrorMessage = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator3Resource1.ErrorMessage"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 130 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("RequiredFieldValidator3Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the check that the confirmation matches the new password. With no Operator or
        /// Type set, it compares the two strings for equality, so new abc123 with confirmation
        /// abc124 fails. It reports valid when the confirmation is empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator @__BuildControlcfvConfirmPwd() {
            System.Web.UI.WebControls.CompareValidator @__ctrl;
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl = new System.Web.UI.WebControls.CompareValidator();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.cfvConfirmPwd = @__ctrl;
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "cfvConfirmPwd";
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.ControlToValidate = "tbConfirmPwd";
#line default
#line hidden
#line 136 "app_web_hkhkf4l_.cs"
            // tbNewPwd is the reference value. If it is empty while the confirmation is filled,
            // the strings differ and the check fails.
            @__ctrl.ControlToCompare = "tbNewPwd";
#line default
#line hidden
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
#line default
#line hidden
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.Text = global::System.Convert.ToString(GetLocalResourceObject("CompareValidator3Resource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.ToolTip = global::System.Convert.ToString(GetLocalResourceObject("CompareValidator3Resource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
#line 136 "app_web_hkhkf4l_.cs"
            @__ctrl.ErrorMessage = global::System.Convert.ToString(GetLocalResourceObject("CompareValidator3Resource1.ErrorMessage"), global::System.Globalization.CultureInfo.CurrentCulture);
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a callout to rfvOldPwd by ID, so the validator's ErrorMessage appears next to
        /// the invalid field. This is why the validators hide their own display.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlrfvOldPwdCallout() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
#line 142 "app_web_hkhkf4l_.cs"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.rfvOldPwdCallout = @__ctrl;
#line 142 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 142 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 142 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "rfvOldPwdCallout";
#line 142 "app_web_hkhkf4l_.cs"
            @__ctrl.TargetControlID = "rfvOldPwd";
#line default
#line hidden
#line 142 "app_web_hkhkf4l_.cs"
            // Enabled is set explicitly to true. Setting it to false would leave the validator
            // failing with no visible message, since Display is None.
            @__ctrl.Enabled = true;
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a callout to rfvNewPwd, which shows the new-password required message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlrfvNewPwdCallout() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
#line 144 "app_web_hkhkf4l_.cs"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.rfvNewPwdCallout = @__ctrl;
#line 144 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 144 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 144 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "rfvNewPwdCallout";
#line 144 "app_web_hkhkf4l_.cs"
            @__ctrl.TargetControlID = "rfvNewPwd";
#line default
#line hidden
#line 144 "app_web_hkhkf4l_.cs"
            @__ctrl.Enabled = true;
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a callout to rfvConfirmPwd, which shows the confirmation required message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlrfvConfirmPwdCallout() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
#line 146 "app_web_hkhkf4l_.cs"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.rfvConfirmPwdCallout = @__ctrl;
#line 146 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 146 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 146 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "rfvConfirmPwdCallout";
#line 146 "app_web_hkhkf4l_.cs"
            @__ctrl.TargetControlID = "rfvConfirmPwd";
#line default
#line hidden
#line 146 "app_web_hkhkf4l_.cs"
            @__ctrl.Enabled = true;
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a callout to cfvConfirmPwd, which shows the mismatch message when the two
        /// new-password entries differ.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlcfvConfirmPwdCallout() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
#line 148 "app_web_hkhkf4l_.cs"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            this.cfvConfirmPwdCallout = @__ctrl;
#line 148 "app_web_hkhkf4l_.cs"
            @__ctrl.TemplateControl = this;
#line default
#line hidden
#line 148 "app_web_hkhkf4l_.cs"
            @__ctrl.ApplyStyleSheetSkin(this);
#line 148 "app_web_hkhkf4l_.cs"
            @__ctrl.ID = "cfvConfirmPwdCallout";
#line 148 "app_web_hkhkf4l_.cs"
            @__ctrl.TargetControlID = "cfvConfirmPwd";
#line default
#line hidden
#line 148 "app_web_hkhkf4l_.cs"
            @__ctrl.Enabled = true;
#line default
#line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds every control and HTML fragment of the main placeholder, and the order of the
        /// AddParsedSubObject calls is the output order, so moving a call moves its markup. The
        /// form comes first, then the two popup divs, then the validators and callouts. Each
        /// builder also stores its control in a page field as a side effect.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 51 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 53 "app_web_hkhkf4l_.cs"
            // The ScriptManager is added first, ahead of the callout extenders, which need a
            // ScriptManager on the page to register their scripts.
            System.Web.UI.ScriptManager @__ctrl1 = this.@__BuildControl__control2();
#line default
#line hidden
#line 53 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl1);
            
#line default
#line hidden
#line 53 "app_web_hkhkf4l_.cs"
            // Opens the myaccount div and the table that lays out the three label and input rows,
            // one row per password field.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"myaccount\">\r\n<h2>Change Password</h2>\r\n<table>\r\n    <tr>\r\n        <td cl" +
                    "ass=\"l\">"));
            
#line default
#line hidden
#line 59 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblOldPwd();
#line default
#line hidden
#line 59 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl2);
            
#line default
#line hidden
#line 59 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            
#line default
#line hidden
#line 63 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControltbOldPwd();
#line default
#line hidden
#line 63 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl3);
            
#line default
#line hidden
#line 63 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td class=\"l\">"));
            
#line default
#line hidden
#line 66 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Label @__ctrl4 = this.@__BuildControllblNewPwd();
#line default
#line hidden
#line 66 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl4);
            
#line default
#line hidden
#line 66 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            
#line default
#line hidden
#line 70 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.TextBox @__ctrl5 = this.@__BuildControltbNewPwd();
#line default
#line hidden
#line 70 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl5);
            
#line default
#line hidden
#line 70 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td class=\"l\">"));
            
#line default
#line hidden
#line 73 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Label @__ctrl6 = this.@__BuildControllblConfirmPwd();
#line default
#line hidden
#line 73 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl6);
            
#line default
#line hidden
#line 73 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            
#line default
#line hidden
#line 77 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.TextBox @__ctrl7 = this.@__BuildControltbConfirmPwd();
#line default
#line hidden
#line 77 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl7);
            
#line default
#line hidden
#line 77 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n</table>\r\n"));
            
#line default
#line hidden
#line 83 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Button @__ctrl8 = this.@__BuildControlOKBtn();
#line default
#line hidden
#line 83 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl8);
            
#line default
#line hidden
#line 83 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 85 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControlCancelBtn();
#line default
#line hidden
#line 85 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl9);
            
#line default
#line hidden
#line 85 "app_web_hkhkf4l_.cs"
            // Closes the form div and opens the incorrectPassword popup. Its id must match the
            // string passed to changeToVisible in the head script and in OKBtn1's client click.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n\r\n<div id=\"incorrectPassword\" class=\"popup\">\r\n    <div class=\"midd" +
                    "le\">\r\n        <h1>"));
            
#line default
#line hidden
#line 91 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Label @__ctrl10 = this.@__BuildControllblIncorrectPasswordTitle();
#line default
#line hidden
#line 91 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl10);
            
#line default
#line hidden
#line 91 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h1>\r\n        <p>"));
            
#line default
#line hidden
#line 95 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Label @__ctrl11 = this.@__BuildControllblIncorrectPassword();
#line default
#line hidden
#line 95 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl11);
            
#line default
#line hidden
#line 95 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n        "));
            
#line default
#line hidden
#line 99 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Button @__ctrl12 = this.@__BuildControlOKBtn1();
#line default
#line hidden
#line 99 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl12);
            
#line default
#line hidden
#line 99 "app_web_hkhkf4l_.cs"
            // Opens the passwordChanged popup. Its id matches the second changeToVisible call in
            // the head script and OKBtn2's client click.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n</div>\r\n\r\n<div id=\"passwordChanged\" class=\"popup\">\r\n    <div class=" +
                    "\"middle\">\r\n        <h1>"));
            
#line default
#line hidden
#line 105 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Label @__ctrl13 = this.@__BuildControllblPasswordChangedTitle();
#line default
#line hidden
#line 105 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl13);
            
#line default
#line hidden
#line 105 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h1>\r\n        <p>"));
            
#line default
#line hidden
#line 109 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Label @__ctrl14 = this.@__BuildControllblPasswordChanged();
#line default
#line hidden
#line 109 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl14);
            
#line default
#line hidden
#line 109 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n        "));
            
#line default
#line hidden
#line 111 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.Button @__ctrl15 = this.@__BuildControlOKBtn2();
#line default
#line hidden
#line 111 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl15);
            
#line default
#line hidden
#line 111 "app_web_hkhkf4l_.cs"
            // The validators and callouts come next. They find their targets by ID string, so
            // their place in the markup does not depend on where the inputs are.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n</div>\r\n\r\n"));
            
#line default
#line hidden
#line 117 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl16 = this.@__BuildControlrfvOldPwd();
#line default
#line hidden
#line 117 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl16);
            
#line default
#line hidden
#line 117 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 123 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl17 = this.@__BuildControlrfvNewPwd();
#line default
#line hidden
#line 123 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl17);
            
#line default
#line hidden
#line 123 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 129 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl18 = this.@__BuildControlrfvConfirmPwd();
#line default
#line hidden
#line 129 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl18);
            
#line default
#line hidden
#line 129 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 135 "app_web_hkhkf4l_.cs"
            System.Web.UI.WebControls.CompareValidator @__ctrl19 = this.@__BuildControlcfvConfirmPwd();
#line default
#line hidden
#line 135 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl19);
            
#line default
#line hidden
#line 135 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 141 "app_web_hkhkf4l_.cs"
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl20 = this.@__BuildControlrfvOldPwdCallout();
#line default
#line hidden
#line 141 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl20);
            
#line default
#line hidden
#line 141 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 143 "app_web_hkhkf4l_.cs"
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl21 = this.@__BuildControlrfvNewPwdCallout();
#line default
#line hidden
#line 143 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl21);
            
#line default
#line hidden
#line 143 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 145 "app_web_hkhkf4l_.cs"
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl22 = this.@__BuildControlrfvConfirmPwdCallout();
#line default
#line hidden
#line 145 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl22);
            
#line default
#line hidden
#line 145 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
#line 147 "app_web_hkhkf4l_.cs"
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl23 = this.@__BuildControlcfvConfirmPwdCallout();
#line default
#line hidden
#line 147 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(@__ctrl23);
            
#line default
#line hidden
#line 149 "app_web_hkhkf4l_.cs"
            // Trailing whitespace closes the content block.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n"));
            
#line default
#line hidden
        }
        
        /// <summary>
        /// Sets page-level properties and registers the two content templates. MasterPageFile must
        /// be assigned here, before the master page is applied early in the lifecycle.
        /// InitializeCulture runs before the GetLocalResourceObject call at the end, so the title
        /// resolves in the request's culture.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(changepwd_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 13 "app_web_hkhkf4l_.cs"
            // Sets an empty placeholder title. The last assignment in this method replaces it with
            // the PageResource1.Title resource.
            @__ctrl.Title = "";
            
#line default
#line hidden
#line 10 "app_web_hkhkf4l_.cs"
            @__ctrl.MasterPageFile = "~/secure.master";
            
#line default
#line hidden
            this.InitializeCulture();
            
#line 150 "app_web_hkhkf4l_.cs"
            // Each key names a ContentPlaceHolder in the master page: head receives the script
            // template and ContentPlaceHolder1 receives the form. A key with no matching
            // placeholder makes the page fail when the master is applied.
            base.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            
#line default
#line hidden
            
#line 151 "app_web_hkhkf4l_.cs"
            base.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent2));
            
#line default
#line hidden
            
#line 162 "app_web_hkhkf4l_.cs"
            // The whitespace literals between the content blocks are added as page-level children.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
            
#line 163 "app_web_hkhkf4l_.cs"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
#line default
#line hidden
            
#line 164 "app_web_hkhkf4l_.cs"
            @__ctrl.Title = global::System.Convert.ToString(GetLocalResourceObject("PageResource1.Title"), global::System.Globalization.CultureInfo.CurrentCulture);
            
#line default
#line hidden
        }

        /// <summary>
        /// The page framework calls this before the lifecycle starts. The base runs first, then the
        /// control tree is built, then the shared dependencies and cache settings are applied to
        /// this instance. The constructor always runs before this method, so both static fields are
        /// already set when they are read here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.changepwd_aspx.@__fileDependencies);
            this.InitOutputCache(ASP.changepwd_aspx.@__outputCacheSettings);
        }
        
        /// <summary>
        /// Returns a fixed integer for this page type. ASP.NET includes the page's type hash in
        /// view state validation, so a page rendered under one value may be rejected on postback
        /// under another.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 536530339;
        }
        
        /// <summary>
        /// Hands the request to the base Page handler, which runs the full page lifecycle,
        /// including FrameworkInitialize, the click handlers and rendering.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
