/*
 * Builds the fixed shell shared by the secure pages: an XHTML document whose head holds a title,
 * two meta elements, a stylesheet, a favicon link and shared scripts, and whose body holds a
 * server form with a banner, five navigation tabs, a content area and a footer. The constructor
 * registers two placeholder names, and FrameworkInitialize then calls __BuildControlTree. That
 * method asks one builder method per control to create the control, store it in its inherited
 * field where it has one, and return it, so it can be added to its parent in markup order. Content
 * from a page using this master enters through ContentTemplates: each of the two placeholder
 * builders looks up its template by ID and instantiates it, or falls back to whitespace. The
 * sign-out link posts back to the inherited LogoutBtn_Click handler.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// secure_master class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class secure_master : GarbeLix.Moderator.SecureMasterPage {
        /// <summary>
        /// Holds the content the page supplies for the head placeholder. It stays null when the
        /// page gives none, which sends __BuildControlhead to its whitespace fallback.
        /// </summary>
        private System.Web.UI.ITemplate __Template_head;

        /// <summary>
        /// Holds the content the page supplies for the main placeholder. It is null until
        /// __BuildControlContentPlaceHolder1 looks it up, and stays null when the page supplies
        /// nothing for that ID.
        /// </summary>
        private System.Web.UI.ITemplate __Template_ContentPlaceHolder1;

        /// <summary>
        /// Static, so one flag serves every instance in the application domain. The first
        /// constructor to run sets it to true, and no shown code resets it.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Static and shared by all instances; FrameworkInitialize passes it to
        /// SetStringResourcePointer together with a length of zero.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Initializes a new instance of the secure_master class.
        /// </summary>
        /// <remarks>
        /// Auto-generated constructor.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public secure_master() {
            // Records where this master lives, with '~/' meaning the application root; the page
            // framework reads it as this control's own location.
            this.AppRelativeVirtualPath = "~/secure.master";
            // The page compiler's string resource is not in this build (Mono cannot read one
            // either), so no resource is read and the two literals that came from it carry their
            // markup below.
            if ((global::ASP.secure_master.@__initialized == false)) {
                // Only the first instance ever takes this branch, because the flag is static.
                global::ASP.secure_master.@__initialized = true;
            }
            // Registers, in lower case, the placeholder names a content page may fill. They must
            // stay matched with the IDs set in __BuildControlhead and
            // __BuildControlContentPlaceHolder1, so a new placeholder needs its name added here as
            // well.
            this.ContentPlaceHolders.Add("head");
            this.ContentPlaceHolders.Add("contentplaceholder1");
        }
        
        /// <summary>
        /// Gets the Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Casts the request's profile to the default profile type. A profile of another
                // type throws InvalidCastException, while a null profile comes back as null.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gets the ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // Uses the same cast pattern for the current application object, so it throws if
                // that object is not an ASP.global_asax.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Gets or sets the Template_head property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        [global::System.Web.UI.TemplateContainer(typeof(GarbeLix.Moderator.SecureMasterPage))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_head {
            // TemplateInstance.Single means the supplied content is instantiated only once per
            // request, which lets controls inside it be reached directly as members.
            // TemplateContainer names the type that data-binding expressions in the template see
            // as their container.
            get {
                return this.__Template_head;
            }
            set {
                // A value set here is overwritten in __BuildControlhead whenever ContentTemplates
                // is non-null, so it only takes effect when no content templates were supplied at
                // all.
                this.__Template_head = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Template_ContentPlaceHolder1 property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        [global::System.Web.UI.TemplateContainer(typeof(GarbeLix.Moderator.SecureMasterPage))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_ContentPlaceHolder1 {
            get {
                return this.__Template_ContentPlaceHolder1;
            }
            set {
                // This is subject to the same overwrite as Template_head, performed in
                // __BuildControlContentPlaceHolder1.
                this.__Template_ContentPlaceHolder1 = value;
            }
        }

        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // The title's text is its only child literal, so the rendered title element holds
            // exactly this string.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("GarbeLix Moderator"));


            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            // Attributes set through IAttributeAccessor are written out verbatim, while Content
            // goes through the typed property. Together they render a meta element with http-equiv
            // Content-Type.
            global::System.Web.UI.IAttributeAccessor @__attrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));

            @__attrAccessor.SetAttribute("http-equiv", "Content-Type");	
          // This only declares UTF-8 inside the markup. It does not change how the server encodes
          // the response.
          @__ctrl.Content = "text/html; charset=utf-8";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlMeta();
            global::System.Web.UI.IAttributeAccessor @__attrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));

            // Declares CSS as the language of inline style attributes in the document.
            @__attrAccessor.SetAttribute("http-equiv", "Content-Style-Type");	
          @__ctrl.Content = "text/css";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            global::System.Web.UI.IAttributeAccessor @__attrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));

            // rel and type are plain attributes written as given. Only Href goes through the typed
            // property.
            @__attrAccessor.SetAttribute("rel", "stylesheet");	

            @__attrAccessor.SetAttribute("type", "text/css");	
          @__ctrl.Href = "css/styles.css";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            global::System.Web.UI.IAttributeAccessor @__attrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));

            // Favicon link; 'shortcut icon' is written out exactly as given, space included.
            @__attrAccessor.SetAttribute("rel", "shortcut icon");	
          @__ctrl.Href = "favicon.ico";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlhead() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;

                // Assigning the inherited head field and the local together means the field holds
                // the very control that receives the page's head content.
                this.head = @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
                @__ctrl.ID = "head";
            
    // ContentTemplates is null when no page supplies content. In that case the template field
    // keeps whatever was set through Template_head.
    if ((this.ContentTemplates != null)) {
        // If the page has no content for key "head", the lookup yields null, and the builder uses
        // the fallback below.
        this.__Template_head = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["head"]));
    }
    if ((this.__Template_head != null)) {
        // Creates the page's head controls as children of this placeholder. They therefore render
        // inside the head element, after every shared element added before the placeholder.
        this.__Template_head.InstantiateIn(@__ctrl);
    }
    else {
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


        // Fallback: the whitespace from the master's own markup, so the head still renders cleanly
        // when a page supplies nothing.
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));



    }


            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The argument is the tag name to render. No ID is given, and the placeholder inside
            // it is the control that carries the ID "head".
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // Children are added in the order they render: the title, the two meta elements, the
            // stylesheet, the favicon link, the shared scripts, and then the page's head content.
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();

            @__parser.AddParsedSubObject(@__ctrl1);


            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.@__BuildControl__control4();

            @__parser.AddParsedSubObject(@__ctrl2);


            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl3 = this.@__BuildControl__control5();

            @__parser.AddParsedSubObject(@__ctrl3);


            // The shared stylesheet comes before the head placeholder. Rules a page adds there
            // therefore load later and win over these at equal specificity.
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control6();

            @__parser.AddParsedSubObject(@__ctrl4);


            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control7();

            @__parser.AddParsedSubObject(@__ctrl5);


              // The scripts every secure page uses, ahead of the pages' own head content.
              @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <script type=\"text/javascript\" src=\"scripts/jquery-1.4.2.min.js\"></script>\r\n    <script type=\"text/javascript\" src=\"scripts/common.js\"></script>\r\n    "));



            // The script tags in the preceding literal are plain text, so the server never
            // rewrites their src paths. The browser resolves those paths relative to the requested
            // URL.
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl6 = this.@__BuildControlhead();

            @__parser.AddParsedSubObject(@__ctrl6);



            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HyperLink @__BuildControlEmailsLink() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
                // Stored in the inherited EmailsLink field, so other code can reach this link once
                // the tree has been built.
                this.EmailsLink = @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
                // The page's style sheet theme skin is applied before Text and NavigateUrl are
                // set. These explicit values therefore take precedence over anything the skin
                // sets.
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "EmailsLink";
                @__ctrl.Text = "E-mails";
          // The leading '~/' is resolved against the application root when the link renders, so
          // the link works from pages in any folder.
          @__ctrl.NavigateUrl = "~/default.aspx";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlEmailsTab() {
            global::System.Web.UI.WebControls.Panel @__ctrl;

                this.EmailsTab = @__ctrl = new global::System.Web.UI.WebControls.Panel();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "EmailsTab";
                // A Panel renders as a div, and the class 'tab' is what places it in the tab
                // strip.
                @__ctrl.CssClass = "tab";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // The whitespace literals around the link reproduce the markup's indentation; they do
            // not affect layout.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));



            global::System.Web.UI.WebControls.HyperLink @__ctrl1 = this.@__BuildControlEmailsLink();

            @__parser.AddParsedSubObject(@__ctrl1);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HyperLink @__BuildControlGeneralReportLink() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
                // Stored in the inherited GeneralReportLink field. Like the other tab links, it is
                // a plain navigation link and does not post back.
                this.GeneralReportLink = @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "GeneralReportLink";
                @__ctrl.Text = "General Spam Detection Report";
          // Uses an app-relative target, so this link resolves from the application root in the
          // same way as the e-mails tab.
          @__ctrl.NavigateUrl = "~/generalreport.aspx";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlGeneralReportTab() {
            global::System.Web.UI.WebControls.Panel @__ctrl;

                this.GeneralReportTab = @__ctrl = new global::System.Web.UI.WebControls.Panel();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "GeneralReportTab";
                @__ctrl.CssClass = "tab";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));



            global::System.Web.UI.WebControls.HyperLink @__ctrl1 = this.@__BuildControlGeneralReportLink();

            @__parser.AddParsedSubObject(@__ctrl1);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HyperLink @__BuildControlDetailedReportLink() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
                // Follows the same pattern as the other tab links: the skin is applied first, and
                // then text and target are set explicitly.
                this.DetailedReportLink = @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "DetailedReportLink";
                @__ctrl.Text = "Detailed Spam Detection Report";
          @__ctrl.NavigateUrl = "~/detailedreport.aspx";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlDetailedReportTab() {
            global::System.Web.UI.WebControls.Panel @__ctrl;

                this.DetailedReportTab = @__ctrl = new global::System.Web.UI.WebControls.Panel();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "DetailedReportTab";
                @__ctrl.CssClass = "tab";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));



            global::System.Web.UI.WebControls.HyperLink @__ctrl1 = this.@__BuildControlDetailedReportLink();

            @__parser.AddParsedSubObject(@__ctrl1);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.HyperLink @__BuildControlMyAccountLink() {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
                // The My Account tab's link, stored in its inherited field like the other four tab
                // controls.
                this.MyAccountLink = @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "MyAccountLink";
                @__ctrl.Text = "My Account";
          @__ctrl.NavigateUrl = "~/myaccount.aspx";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlMyAccountTab() {
            global::System.Web.UI.WebControls.Panel @__ctrl;

                this.MyAccountTab = @__ctrl = new global::System.Web.UI.WebControls.Panel();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "MyAccountTab";
                @__ctrl.CssClass = "tab";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));



            global::System.Web.UI.WebControls.HyperLink @__ctrl1 = this.@__BuildControlMyAccountLink();

            @__parser.AddParsedSubObject(@__ctrl1);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlLogoutBtn() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
                // Unlike the four tabs before it, this control is a LinkButton, so clicking it
                // posts the form back instead of navigating to another URL.
                this.LogoutBtn = @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "LogoutBtn";
                @__ctrl.Text = "Sign out";
          // Because validation is skipped, invalid or incomplete fields on a content page cannot
          // block signing out.
          @__ctrl.CausesValidation = false;
                // Removing a handler that is not attached does nothing, so this pair always leaves
                // exactly one subscription on the new button.
                @__ctrl.Click -= new global::System.EventHandler(this.LogoutBtn_Click);
                // The inherited LogoutBtn_Click runs during the postback's event handling. A
                // LinkButton posts back through script, so it only works inside the server form
                // built in __BuildControlform1.
                @__ctrl.Click += new global::System.EventHandler(this.LogoutBtn_Click);

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlLogoutTab() {
            global::System.Web.UI.WebControls.Panel @__ctrl;

                this.LogoutTab = @__ctrl = new global::System.Web.UI.WebControls.Panel();
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.ID = "LogoutTab";
                // Using 'lasttab' instead of 'tab' lets the stylesheet treat the final tab
                // differently from the four before it.
                @__ctrl.CssClass = "lasttab";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));



            global::System.Web.UI.WebControls.LinkButton @__ctrl1 = this.@__BuildControlLogoutBtn();

            @__parser.AddParsedSubObject(@__ctrl1);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlContentPlaceHolder1() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;

                // The inherited ContentPlaceHolder1 field receives this control, which is the slot
                // for each content page's main body.
                this.ContentPlaceHolder1 = @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
                @__ctrl.ID = "ContentPlaceHolder1";
            
    // Performs the same lookup as the head placeholder, this time under the key
    // ContentPlaceHolder1. The key must match the ID above and the name registered in the
    // constructor.
    if ((this.ContentTemplates != null)) {
        this.__Template_ContentPlaceHolder1 = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["ContentPlaceHolder1"]));
    }
    if ((this.__Template_ContentPlaceHolder1 != null)) {
        // The page's body content is instantiated here, which places it inside the tabcontent div
        // opened in __BuildControlform1.
        this.__Template_ContentPlaceHolder1.InstantiateIn(@__ctrl);
    }
    else {
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


        // Fallback whitespace that is used when the page supplies no main content.
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



    }


            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control8() {
            global::System.Web.UI.WebControls.Label @__ctrl;
 // This label gets no ID and is kept in no field, so it can be reached only through its parent's
 // Controls collection.
 @__ctrl = new global::System.Web.UI.WebControls.Label();
                // The skin is applied first here as well, so the fixed Text below overrides any
                // text the skin sets.
                @__ctrl.ApplyStyleSheetSkin(this.Page);
                @__ctrl.Text = "Copyright © 2004 - 2019 ZaldeRia Software Ltd. All rights reserved.";

            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
                // The inherited form1 field holds the page's server form. The sign-out button, and
                // any postback controls a content page adds, must render inside it.
                this.form1 = @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
                @__ctrl.ID = "form1";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


          // This opens the layout that the tab panels below are placed into; the closing divs in
          // the literal after the last tab depend on it.
          @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div id=\"secure\">\r\n        <div id=\"banner\"><img id=\"product\" src=\"images/Banner-468x60.gif\" /></div>\r\n        <div class=\"tabs\">\r\n            "));



            // The tabs render left to right in the order they are added here, with a whitespace
            // literal between each pair.
            global::System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlEmailsTab();

            @__parser.AddParsedSubObject(@__ctrl1);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            global::System.Web.UI.WebControls.Panel @__ctrl2 = this.@__BuildControlGeneralReportTab();

            @__parser.AddParsedSubObject(@__ctrl2);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            global::System.Web.UI.WebControls.Panel @__ctrl3 = this.@__BuildControlDetailedReportTab();

            @__parser.AddParsedSubObject(@__ctrl3);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            global::System.Web.UI.WebControls.Panel @__ctrl4 = this.@__BuildControlMyAccountTab();

            @__parser.AddParsedSubObject(@__ctrl4);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));



            global::System.Web.UI.WebControls.Panel @__ctrl5 = this.@__BuildControlLogoutTab();

            @__parser.AddParsedSubObject(@__ctrl5);


            // Adds a clearing div after the floated tabs, closes the tabs div, and opens
            // tabcontent to hold the page's main content.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            <div class=\"clear\"></div>\r\n        </div>\r\n        <div class=\"tabcontent\">\r\n            "));



            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl6 = this.@__BuildControlContentPlaceHolder1();

            @__parser.AddParsedSubObject(@__ctrl6);


            // Closes tabcontent and then the secure div opened at the top of the form, and opens
            // the footer. Adding or removing a tab must leave these closers untouched.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            <div class=\"minwidth\"></div>\r\n        </div>\r\n    </div>\r\n    <div class=\"clear\"></div>\r\n    <div id=\"securefooter\">\r\n        "));





            // The footer label sits between the opening literal above and the closing literal
            // below.
            global::System.Web.UI.WebControls.Label @__ctrl7 = this.@__BuildControl__control8();

            @__parser.AddParsedSubObject(@__ctrl7);


            // Closes the footer div. The form's own closing tag is written by the HtmlForm control
            // itself.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));



            return @__ctrl;
        }
        
        /// <summary>
        /// Build the control tree.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.secure_master @__ctrl) {
            // The master itself is the root, so the top-level literals, the head and the form
            // become its direct children in the order they are added.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // The doctype and the opening html tag are plain text, so every page using this master
            // renders as XHTML 1.0 Strict.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"DTD/xhtml1-stri" +
                        "ct.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));



            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();

            @__parser.AddParsedSubObject(@__ctrl1);


            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n    "));



            // The form sits between the body literals, so the banner, tabs, content and footer all
            // render inside body.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();

            @__parser.AddParsedSubObject(@__ctrl2);


            // Closes body and html after the form.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));


        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();

            // No string resource was read, so this sets nothing. Calling base first lets the page
            // framework finish its own setup before any child controls are added.
            this.SetStringResourcePointer(@__stringResource, 0);
            // Builds the whole tree, including the content page's templates. Inherited fields such
            // as EmailsLink and ContentPlaceHolder1 stay null until this call returns.
            this.@__BuildControlTree(this);
        }
    }
}

#pragma warning restore 1591
