#pragma warning disable 1591

namespace ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    
    
    public class emaildetails_aspx : GarbeLix.Moderator.EmailDetailsPage, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        #line hidden
        private static bool @__initialized;

        #line hidden
        private static object @__fileDependencies;

        private static System.Web.UI.OutputCacheParameters @__outputCacheSettings;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        public emaildetails_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/emaildetails.aspx";
            if ((global::ASP.emaildetails_aspx.@__initialized == false)) {
                dependencies = new string[8];
                dependencies[0] = "~/emaildetails.aspx";
                dependencies[1] = "~/secure.master";
                dependencies[2] = "~/usermessage.ascx";
                dependencies[3] = "~/emailsummary.ascx";
                dependencies[4] = "~/emailheaders.ascx";
                dependencies[5] = "~/emailsmtp.ascx";
                dependencies[6] = "~/emailkeywords.ascx";
                dependencies[7] = "~/emailgarbelix.ascx";
                global::ASP.emaildetails_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.emaildetails_aspx.@__initialized = true;
            }

            if ((global::ASP.emaildetails_aspx.@__outputCacheSettings == null)) {
                System.Web.UI.OutputCacheParameters cache = new System.Web.UI.OutputCacheParameters();
                cache.Location = System.Web.UI.OutputCacheLocation.None;
                global::ASP.emaildetails_aspx.@__outputCacheSettings = cache;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControlContent1(System.Web.UI.Control __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }

        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(@"

<script type=""text/javascript"">
<!--
    function confirmDelete() {
        return confirm('");
            @__w.Write(base.GetLocalResourceObject("msg.ConfirmDelete"));
            @__w.Write(@"');
    }
    function confirmResubmit() {
        return confirm('");
            @__w.Write(base.GetLocalResourceObject("msg.ConfirmResubmit"));
            @__w.Write(@"');
    }
    function confirmResubmitWarning() {
        return confirm('");
            @__w.Write(base.GetLocalResourceObject("msg.ConfirmResubmitWarning"));
            @__w.Write(@"');
    }
//-->
</script>
");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.ScriptManager @__BuildControl__control2() {
            System.Web.UI.ScriptManager @__ctrl;

            #line 18 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.ScriptManager();

            #line default
            #line hidden
            
            #line 44 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControl__control4() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 49 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            
            #line 49 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 49 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 49 ".\emaildetails.aspx"
            @__ctrl.ID = "lblUpdatingTitle";

            #line default
            #line hidden
            
            #line 49 ".\emaildetails.aspx"
            @__ctrl.Text = "Working...";

            #line default
            #line hidden
            
            #line 49 ".\emaildetails.aspx"
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            object @__stringresult;
            
            #line 49 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("lblUpdatingTitleResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }
            
            #line 49 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("lblUpdatingTitleResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.Text = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.WebControls.Label @__BuildControl__control5() {
            System.Web.UI.WebControls.Label @__ctrl;

            #line 50 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();

            #line default
            #line hidden
            
            #line 50 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 50 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 50 ".\emaildetails.aspx"
            @__ctrl.ID = "lblUpdating";

            #line default
            #line hidden
            
            #line 50 ".\emaildetails.aspx"
            @__ctrl.Text = "Please wait while retrieving records...";

            #line default
            #line hidden
            
            #line 50 ".\emaildetails.aspx"
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            object @__stringresult;
            
            #line 50 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("lblUpdatingResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }
            
            #line 50 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("lblUpdatingResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.Text = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 46 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div id=\"searching\" class=\"popup\">\r\n        <div class=\"middle\">\r\n " +
                        "           <h1>"));

            #line default
            #line hidden
            
            #line 51 ".\emaildetails.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControl__control4();

            #line default
            #line hidden
            
            #line 51 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden
            
            #line 51 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</h1>\r\n            <div class=\"wait\"></div>\r\n            <p>"));

            #line default
            #line hidden
            
            #line 52 ".\emaildetails.aspx"
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControl__control5();

            #line default
            #line hidden
            
            #line 52 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden
            
            #line 52 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n        </div>\r\n        </div>\r\n    "));

            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.UpdateProgress @__BuildControlUpdateProgress1() {
            System.Web.UI.UpdateProgress @__ctrl;

            #line 42 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.UpdateProgress();

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            this.UpdateProgress1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control3));

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            @__ctrl.ID = "UpdateProgress1";

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            @__ctrl.AssociatedUpdatePanelID = "UpdatePanel1";

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            @__ctrl.DisplayAfter = 1000;

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private global::ASP.usermessage_ascx @__BuildControlUserMessage() {
            global::ASP.usermessage_ascx @__ctrl;

            #line 19 ".\usermessage.ascx"
            @__ctrl = new global::ASP.usermessage_ascx();

            #line default
            #line hidden
            
            #line 19 ".\usermessage.ascx"
            this.UserMessage = @__ctrl;
            
            #line default
            #line hidden
            
            #line 19 ".\usermessage.ascx"
            @__ctrl.InitializeAsUserControl(this.Page);

            #line default
            #line hidden
            
            #line 41 ".\emaildetails.aspx"
            @__ctrl.ID = "UserMessage";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control8(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 57 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <div class=\"wait\"></div>\r\n                "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.UpdateProgress @__BuildControl__control7() {
            System.Web.UI.UpdateProgress @__ctrl;

            #line 55 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.UpdateProgress();

            #line default
            #line hidden
            
            #line 55 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 55 ".\emaildetails.aspx"
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));

            #line default
            #line hidden
            
            #line 55 ".\emaildetails.aspx"
            @__ctrl.AssociatedUpdatePanelID = "UpdatePanel1";

            #line default
            #line hidden
            
            #line 55 ".\emaildetails.aspx"
            @__ctrl.DynamicLayout = false;

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private GarbeLix.Moderator.Controls.MELSALIAImageButton @__BuildControlBackBtn() {
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl;

            #line 63 ".\emaildetails.aspx"
            @__ctrl = new GarbeLix.Moderator.Controls.MELSALIAImageButton();

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            this.BackBtn = @__ctrl;
            
            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.ID = "BackBtn";

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.ImageUrl = "~/images/btn_back.gif";

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.EnableViewState = false;

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.AlternateText = "Back to E-mail List";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 63 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("BackBtnResource1.AlternateText"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.AlternateText = ((string)(@__stringresult));
            }
            
            #line 63 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("BackBtnResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.Click -= new System.Web.UI.ImageClickEventHandler(this.BackBtn_Click);

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.BackBtn_Click);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private GarbeLix.Moderator.Controls.MELSALIAImageButton @__BuildControlPreviousBtn() {
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl;

            #line 64 ".\emaildetails.aspx"
            @__ctrl = new GarbeLix.Moderator.Controls.MELSALIAImageButton();

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            this.PreviousBtn = @__ctrl;
            
            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.ID = "PreviousBtn";

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.ImageUrl = "~/images/btn_prev.gif";

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.EnableViewState = false;

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.AlternateText = "Previous";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 64 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("PreviousBtnResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }
            
            #line 64 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("PreviousBtnResource1.AlternateText"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.AlternateText = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.Click -= new System.Web.UI.ImageClickEventHandler(this.PreviousBtn_Click);

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.PreviousBtn_Click);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private GarbeLix.Moderator.Controls.MELSALIAImageButton @__BuildControlNextBtn() {
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl;

            #line 65 ".\emaildetails.aspx"
            @__ctrl = new GarbeLix.Moderator.Controls.MELSALIAImageButton();

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            this.NextBtn = @__ctrl;
            
            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.ID = "NextBtn";

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.ImageUrl = "~/images/btn_next.gif";

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.AlternateText = "Next";

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.EnableViewState = false;

            #line default
            #line hidden
            object @__stringresult;
            
            #line 65 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("NextBtnResource1.AlternateText"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.AlternateText = ((string)(@__stringresult));
            }
            
            #line 65 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("NextBtnResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.Click -= new System.Web.UI.ImageClickEventHandler(this.NextBtn_Click);

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.NextBtn_Click);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private GarbeLix.Moderator.Controls.MELSALIAImageButton @__BuildControlDeleteBtn() {
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl;

            #line 66 ".\emaildetails.aspx"
            @__ctrl = new GarbeLix.Moderator.Controls.MELSALIAImageButton();

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            this.DeleteBtn = @__ctrl;
            
            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.ID = "DeleteBtn";

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.ImageUrl = "~/images/btn_delete.gif";

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.EnableViewState = false;

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.OnClientClick = "return confirmDelete()";

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.AlternateText = "Delete";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 66 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("DeleteBtnResource1.AlternateText"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.AlternateText = ((string)(@__stringresult));
            }
            
            #line 66 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("DeleteBtnResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.Click -= new System.Web.UI.ImageClickEventHandler(this.DeleteBtn_Click);

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.DeleteBtn_Click);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private GarbeLix.Moderator.Controls.MELSALIAImageButton @__BuildControlResubmitBtn() {
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl;

            #line 67 ".\emaildetails.aspx"
            @__ctrl = new GarbeLix.Moderator.Controls.MELSALIAImageButton();

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            this.ResubmitBtn = @__ctrl;
            
            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.ID = "ResubmitBtn";

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.ImageUrl = "~/images/btn_resubmit.gif";

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.EnableViewState = false;

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.OnClientClick = "return confirmResubmit()";

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.AlternateText = "Resubmit";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 67 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("ResubmitBtnResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }
            
            #line 67 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("ResubmitBtnResource1.AlternateText"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.AlternateText = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.Click -= new System.Web.UI.ImageClickEventHandler(this.ResubmitBtn_Click);

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.ResubmitBtn_Click);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private global::GarbeLix.Moderator.EmailSummaryControl @__BuildControlemailsummary1() {
            global::GarbeLix.Moderator.EmailSummaryControl @__ctrl;

            #line 20 ".\emailsummary.ascx"
            // The control's class is compiled by the site from ~/emailsummary.ascx, which holds its markup.
            @__ctrl = (global::GarbeLix.Moderator.EmailSummaryControl)this.LoadControl("~/emailsummary.ascx");

            #line default
            #line hidden
            
            #line 20 ".\emailsummary.ascx"
            this.emailsummary1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 20 ".\emailsummary.ascx"
            @__ctrl.InitializeAsUserControl(this.Page);

            #line default
            #line hidden
            
            #line 71 ".\emaildetails.aspx"
            @__ctrl.ID = "emailsummary1";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control9(System.Web.UI.Control @__ctrl) {
            global::GarbeLix.Moderator.EmailSummaryControl @__ctrl1 = this.@__BuildControlemailsummary1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 70 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private AjaxControlToolkit.TabPanel @__BuildControlTabPanel1() {
            AjaxControlToolkit.TabPanel @__ctrl;

            #line 69 ".\emaildetails.aspx"
            @__ctrl = new AjaxControlToolkit.TabPanel();

            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            this.TabPanel1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control9));

            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            @__ctrl.ID = "TabPanel1";

            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            @__ctrl.HeaderText = "Summary";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 69 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("TabPanel1Resource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private global::ASP.emailheaders_ascx @__BuildControlemailheaders1() {
            global::ASP.emailheaders_ascx @__ctrl;

            #line 20 ".\emailheaders.ascx"
            @__ctrl = new global::ASP.emailheaders_ascx();

            #line default
            #line hidden
            
            #line 20 ".\emailheaders.ascx"
            this.emailheaders1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 20 ".\emailheaders.ascx"
            @__ctrl.InitializeAsUserControl(this.Page);

            #line default
            #line hidden
            
            #line 77 ".\emaildetails.aspx"
            @__ctrl.ID = "emailheaders1";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control10(System.Web.UI.Control @__ctrl) {
            global::ASP.emailheaders_ascx @__ctrl1 = this.@__BuildControlemailheaders1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 76 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private AjaxControlToolkit.TabPanel @__BuildControlTabPanel2() {
            AjaxControlToolkit.TabPanel @__ctrl;

            #line 75 ".\emaildetails.aspx"
            @__ctrl = new AjaxControlToolkit.TabPanel();

            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            this.TabPanel2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10));

            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            @__ctrl.ID = "TabPanel2";

            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            @__ctrl.HeaderText = "All Headers";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 75 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("TabPanel2Resource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private global::GarbeLix.Moderator.EmailSmtpControl @__BuildControlemailsmtp1() {
            global::GarbeLix.Moderator.EmailSmtpControl @__ctrl;

            #line 20 ".\emailsmtp.ascx"
            // The control's class is compiled by the site from ~/emailsmtp.ascx, which holds its markup.
            @__ctrl = (global::GarbeLix.Moderator.EmailSmtpControl)this.LoadControl("~/emailsmtp.ascx");

            #line default
            #line hidden
            
            #line 20 ".\emailsmtp.ascx"
            this.emailsmtp1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 20 ".\emailsmtp.ascx"
            @__ctrl.InitializeAsUserControl(this.Page);

            #line default
            #line hidden
            
            #line 83 ".\emaildetails.aspx"
            @__ctrl.ID = "emailsmtp1";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control11(System.Web.UI.Control @__ctrl) {
            global::GarbeLix.Moderator.EmailSmtpControl @__ctrl1 = this.@__BuildControlemailsmtp1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 82 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private AjaxControlToolkit.TabPanel @__BuildControlTabPanel3() {
            AjaxControlToolkit.TabPanel @__ctrl;

            #line 81 ".\emaildetails.aspx"
            @__ctrl = new AjaxControlToolkit.TabPanel();

            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            this.TabPanel3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control11));

            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            @__ctrl.ID = "TabPanel3";

            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            @__ctrl.HeaderText = "SMTP Protocol";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 81 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("TabPanel3Resource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private global::ASP.emailkeywords_ascx @__BuildControlemailkeywords1() {
            global::ASP.emailkeywords_ascx @__ctrl;

            #line 20 ".\emailkeywords.ascx"
            @__ctrl = new global::ASP.emailkeywords_ascx();

            #line default
            #line hidden
            
            #line 20 ".\emailkeywords.ascx"
            this.emailkeywords1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 20 ".\emailkeywords.ascx"
            @__ctrl.InitializeAsUserControl(this.Page);

            #line default
            #line hidden
            
            #line 89 ".\emaildetails.aspx"
            @__ctrl.ID = "emailkeywords1";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control12(System.Web.UI.Control @__ctrl) {
            global::ASP.emailkeywords_ascx @__ctrl1 = this.@__BuildControlemailkeywords1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 88 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private AjaxControlToolkit.TabPanel @__BuildControlKeywordsReportTab() {
            AjaxControlToolkit.TabPanel @__ctrl;

            #line 87 ".\emaildetails.aspx"
            @__ctrl = new AjaxControlToolkit.TabPanel();

            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            this.KeywordsReportTab = @__ctrl;
            
            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control12));

            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            @__ctrl.ID = "KeywordsReportTab";

            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            @__ctrl.HeaderText = "Keywords Report";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 87 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("KeywordsReportTabResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private global::ASP.emailgarbelix_ascx @__BuildControlemailgarbelix1() {
            global::ASP.emailgarbelix_ascx @__ctrl;

            #line 20 ".\emailgarbelix.ascx"
            @__ctrl = new global::ASP.emailgarbelix_ascx();

            #line default
            #line hidden
            
            #line 20 ".\emailgarbelix.ascx"
            this.emailgarbelix1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 20 ".\emailgarbelix.ascx"
            @__ctrl.InitializeAsUserControl(this.Page);

            #line default
            #line hidden
            
            #line 95 ".\emaildetails.aspx"
            @__ctrl.ID = "emailgarbelix1";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control13(System.Web.UI.Control @__ctrl) {
            global::ASP.emailgarbelix_ascx @__ctrl1 = this.@__BuildControlemailgarbelix1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 94 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private AjaxControlToolkit.TabPanel @__BuildControlGarbeLixProcessingTab() {
            AjaxControlToolkit.TabPanel @__ctrl;

            #line 93 ".\emaildetails.aspx"
            @__ctrl = new AjaxControlToolkit.TabPanel();

            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            this.GarbeLixProcessingTab = @__ctrl;
            
            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control13));

            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            @__ctrl.ID = "GarbeLixProcessingTab";

            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            @__ctrl.HeaderText = "IMF Tune Processing";

            #line default
            #line hidden
            object @__stringresult;
            
            #line 93 ".\emaildetails.aspx"
            @__stringresult = System.Convert.ToString(GetLocalResourceObject("GarbeLixProcessingTabResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            if (((@__stringresult == null) 
                        == false)) {
                @__ctrl.ToolTip = ((string)(@__stringresult));
            }

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private AjaxControlToolkit.TabContainer @__BuildControlTabContainer1() {
            AjaxControlToolkit.TabContainer @__ctrl;

            #line 68 ".\emaildetails.aspx"
            @__ctrl = new AjaxControlToolkit.TabContainer();

            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            this.TabContainer1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            @__ctrl.ID = "TabContainer1";

            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 68 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            global::AjaxControlToolkit.TabPanel @__ctrl1 = this.@__BuildControlTabPanel1();

            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden
            
            #line 69 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            global::AjaxControlToolkit.TabPanel @__ctrl2 = this.@__BuildControlTabPanel2();

            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden
            
            #line 75 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            global::AjaxControlToolkit.TabPanel @__ctrl3 = this.@__BuildControlTabPanel3();

            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden
            
            #line 81 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            global::AjaxControlToolkit.TabPanel @__ctrl4 = this.@__BuildControlKeywordsReportTab();

            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden
            
            #line 87 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            global::AjaxControlToolkit.TabPanel @__ctrl5 = this.@__BuildControlGarbeLixProcessingTab();

            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden
            
            #line 93 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));

            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(GetLocalResourceObject("TabContainer1Resource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 23 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));

            #line default
            #line hidden
            
            #line 41 ".\emaildetails.aspx"
            global::ASP.usermessage_ascx @__ctrl1 = this.@__BuildControlUserMessage();

            #line default
            #line hidden
            
            #line 41 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden
            
            #line 41 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div style=\"float: right\">\r\n            "));

            #line default
            #line hidden
            
            #line 55 ".\emaildetails.aspx"
            global::System.Web.UI.UpdateProgress @__ctrl2 = this.@__BuildControl__control7();

            #line default
            #line hidden
            
            #line 55 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden
            
            #line 55 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        <table class=\"toolbar\">\r\n            <tr" +
                        ">\r\n                <td>"));

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl3 = this.@__BuildControlBackBtn();

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden
            
            #line 63 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                <td>"));

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl4 = this.@__BuildControlPreviousBtn();

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);

            #line default
            #line hidden
            
            #line 64 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                <td>"));

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl5 = this.@__BuildControlNextBtn();

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);

            #line default
            #line hidden
            
            #line 65 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                <td>"));

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl6 = this.@__BuildControlDeleteBtn();

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);

            #line default
            #line hidden
            
            #line 66 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                <td>"));

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl7 = this.@__BuildControlResubmitBtn();

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);

            #line default
            #line hidden
            
            #line 67 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n        </table>\r\n        \r\n        "));

            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            global::AjaxControlToolkit.TabContainer @__ctrl8 = this.@__BuildControlTabContainer1();

            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);

            #line default
            #line hidden
            
            #line 68 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control15() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;

            #line 34 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();

            #line default
            #line hidden
            
            #line 34 ".\emaildetails.aspx"
            @__ctrl.ControlID = "BackBtn";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control16() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;

            #line 35 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();

            #line default
            #line hidden
            
            #line 35 ".\emaildetails.aspx"
            @__ctrl.ControlID = "PreviousBtn";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control17() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;

            #line 36 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();

            #line default
            #line hidden
            
            #line 36 ".\emaildetails.aspx"
            @__ctrl.ControlID = "NextBtn";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control18() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;

            #line 37 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();

            #line default
            #line hidden
            
            #line 37 ".\emaildetails.aspx"
            @__ctrl.ControlID = "DeleteBtn";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control19() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;

            #line 38 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();

            #line default
            #line hidden
            
            #line 38 ".\emaildetails.aspx"
            @__ctrl.ControlID = "ResubmitBtn";

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControl__control14(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl1 = this.@__BuildControl__control15();
            
            #line 29 ".\emaildetails.aspx"
            @__ctrl.Add(@__ctrl1);

            #line default
            #line hidden
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl2 = this.@__BuildControl__control16();
            
            #line 29 ".\emaildetails.aspx"
            @__ctrl.Add(@__ctrl2);

            #line default
            #line hidden
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl3 = this.@__BuildControl__control17();
            
            #line 29 ".\emaildetails.aspx"
            @__ctrl.Add(@__ctrl3);

            #line default
            #line hidden
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl4 = this.@__BuildControl__control18();
            
            #line 29 ".\emaildetails.aspx"
            @__ctrl.Add(@__ctrl4);

            #line default
            #line hidden
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl5 = this.@__BuildControl__control19();
            
            #line 29 ".\emaildetails.aspx"
            @__ctrl.Add(@__ctrl5);

            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl;

            #line 23 ".\emaildetails.aspx"
            @__ctrl = new System.Web.UI.UpdatePanel();

            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            this.UpdatePanel1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            @__ctrl.TemplateControl = this;

            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));

            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            @__ctrl.ID = "UpdatePanel1";

            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            this.@__BuildControl__control14(@__ctrl.Triggers);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 16 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n    <script type=\"text/javascript\" src=\"scripts/common.js\"></script>\r\n\r\n"));

            #line default
            #line hidden
            
            #line 41 ".\emaildetails.aspx"
            global::System.Web.UI.ScriptManager @__ctrl1 = this.@__BuildControl__control2();

            #line default
            #line hidden
            
            #line 41 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden
            
            #line 41 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            global::System.Web.UI.UpdateProgress @__ctrl2 = this.@__BuildControlUpdateProgress1();

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);

            #line default
            #line hidden
            
            #line 42 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));

            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            global::System.Web.UI.UpdatePanel @__ctrl3 = this.@__BuildControlUpdatePanel1();

            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);

            #line default
            #line hidden
            
            #line 23 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));

            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        private void @__BuildControlTree(global::ASP.emaildetails_aspx @__ctrl) {
            
            #line 5 ".\emaildetails.aspx"
            ((GarbeLix.Moderator.EmailDetailsPage)(@__ctrl)).Title = "";

            #line default
            #line hidden
            
            #line 5 ".\emaildetails.aspx"
            @__ctrl.MasterPageFile = "~/secure.master";

            #line default
            #line hidden
            
            #line 10 ".\emaildetails.aspx"
            this.InitializeCulture();

            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 16 ".\emaildetails.aspx"
            @__ctrl.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));

            #line default
            #line hidden
            
            #line 16 ".\emaildetails.aspx"
            @__ctrl.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));

            #line default
            #line hidden
            
            #line 16 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            #line default
            #line hidden
            
            #line 17 ".\emaildetails.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));

            #line default
            #line hidden
            
            #line 5 ".\emaildetails.aspx"
            ((GarbeLix.Moderator.EmailDetailsPage)(@__ctrl)).Title = System.Convert.ToString(GetLocalResourceObject("PageResource1.Title"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.emaildetails_aspx.@__fileDependencies);
            this.InitOutputCache(global::ASP.emaildetails_aspx.@__outputCacheSettings);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        public override int GetTypeHashCode() {
            return -250968304;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET Web Form Compiler", "15.0.0.0")]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
