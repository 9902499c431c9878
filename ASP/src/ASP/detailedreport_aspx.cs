/*
 * Builds the page that shows a set of mail statistics as eight collapsible accordion panes. Each
 * pane has a localized title label in its header and a GridView in its content, and the accordion
 * sits inside a panel in the master page's content area. The constructor fills shared static
 * settings once: the file dependencies and a five-minute server output cache varied by the custom
 * key "user". FrameworkInitialize then builds the control tree and applies those settings, in that
 * order. Build methods nest from the tree method to two content templates, then the ScriptManager
 * and panel, then the accordion and its panes. The pane templates create labels and grids only
 * when a pane instantiates them, and the grid fields and row handlers are inherited from
 * DetailedReportPage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Profile;
using GarbeLix.Moderator;

#pragma warning disable 1591

namespace ASP
{
    
    
    /// <summary>
    /// Page class served for ~/detailedreport.aspx. Because it implements IRequiresSessionState,
    /// ASP.NET loads read-write session state for every request it handles. It also acts directly
    /// as the IHttpHandler for the request.
    /// </summary>
    public class detailedreport_aspx : global::GarbeLix.Moderator.DetailedReportPage, IRequiresSessionState, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Static, so it and the two fields below are shared by every instance of the page in the
        /// application domain. The first constructor call sets it after the dependency object is
        /// built, and later constructions skip that work.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Opaque object from GetWrappedFileDependencies, kept as is and passed back to
        /// AddWrappedFileDependencies in FrameworkInitialize on each request.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Output cache settings shared by all requests. They are built lazily in the constructor
        /// and handed to InitOutputCache, so changing them affects every later request of this
        /// page.
        /// </summary>
        private static System.Web.UI.OutputCacheParameters __outputCacheSettings;

        [System.Diagnostics.DebuggerNonUserCode()]
        public detailedreport_aspx()
        {
            // The framework resolves this page's relative URLs and local resource lookups against
            // this virtual path. Every GetLocalResourceObject call below therefore reads the
            // resources that belong to detailedreport.aspx.
            this.AppRelativeVirtualPath = "~/detailedreport.aspx";
            if ((ASP.detailedreport_aspx.__initialized == false))
            {
                string[] dependencies;
                // Two entries: the page markup and its master page. This master path must stay in
                // step with MasterPageFile in the tree method, or edits to the real master file
                // will not expire the cached output.
                dependencies = new string[2];
                dependencies[0] = "~/detailedreport.aspx";
                dependencies[1] = "~/secure.master";
                ASP.detailedreport_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.detailedreport_aspx.__initialized = true;
            }
            // Null only before the first construction. Afterwards every instance reuses the same
            // settings object instead of building a new one.
            if ((ASP.detailedreport_aspx.__outputCacheSettings == null))
            {
                System.Web.UI.OutputCacheParameters tmp_OutputCacheSettings;
                tmp_OutputCacheSettings = new System.Web.UI.OutputCacheParameters();
                // Cached output lives 300 seconds (five minutes) in server memory only. With
                // OutputCacheLocation.Server, browsers and proxies are not allowed to keep their
                // own copy.
                tmp_OutputCacheSettings.Duration = 300;
                tmp_OutputCacheSettings.Location = System.Web.UI.OutputCacheLocation.Server;
                // Keeps a separate cache entry for each distinct string the application returns
                // for the custom key "user". Without a per-user key, a single rendering would be
                // served to every requester for up to 300 seconds.
                tmp_OutputCacheSettings.VaryByCustom = "user";
                tmp_OutputCacheSettings.VaryByParam = null;
                ASP.detailedreport_aspx.__outputCacheSettings = tmp_OutputCacheSettings;
            }
        }
        
        /// <summary>
        /// Typed access to the current request's profile. The cast throws InvalidCastException if
        /// the configured profile object is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Hides the inherited ApplicationInstance with a version typed to the application class
        /// global_asax. The cast throws if the running application instance is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Fills the master page's "head" placeholder with a single line break only; no controls or
        /// markup go there.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// ScriptManager needed by the AjaxControlToolkit accordion. The content method adds it
        /// ahead of the report panel, because toolkit controls require a ScriptManager that appears
        /// before them in the control tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ScriptManager __BuildControl__control2()
        {
            System.Web.UI.ScriptManager __ctrl;
            @__ctrl = new System.Web.UI.ScriptManager();
            @__ctrl.TemplateControl = this;
            return @__ctrl;
        }

        /// <summary>
        /// Header label of the first (keywords) pane. It is created and stored in
        /// KeywordReportTitle only when the pane instantiates its header template, so the field is
        /// null before that point.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label __BuildControlKeywordReportTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.KeywordReportTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Applies any stylesheet-theme skin first, so the ID and text set afterwards override
            // skin values rather than being overwritten by them.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "KeywordReportTitle";
            @__ctrl.Text = "How are individual keywords performing?";

            #line 64 "/_App/detailedreport.aspx"
            // Replaces the English default just set with the resource for the current culture. The
            // default text shows only if this lookup is removed.
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("KeywordReportTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Header template of the first pane. It is called with the pane's header container and
        /// adds the title label as that container's only child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlKeywordReportTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the label placed in each keyword row. It is stored in no page field, and its ID
        /// "lblHeader" repeats on every row, which is allowed because each GridView row is a naming
        /// container. It can therefore be reached only through the row that holds it, and it has no
        /// text until something sets it per row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control9()
        {
            System.Web.UI.WebControls.Label __ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblHeader";
            return @__ctrl;
        }

        /// <summary>
        /// Item template body of the keyword grid's first column. It runs once per row with that
        /// row's cell as the container, and the literals around the label hold only whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control8(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControl__control9();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        /// <summary>
        /// First column of the keyword grid. The bindable template builder gets a null extractor,
        /// so nothing is read back from the label for two-way binding. The header stays the literal
        /// "Header" because no resource lookup follows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control7()
        {
            System.Web.UI.WebControls.TemplateField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8), null);
            @__ctrl.HeaderText = "Header";
            return @__ctrl;
        }
        
        /// <summary>
        /// Expression column, bound to the "Expression" field of each data item; binding fails if
        /// an item lacks that field. HtmlEncode is off, so the value is written into the cell
        /// exactly as it comes from the data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control10()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.HeaderText = "Expression";
            @__ctrl.DataField = "Expression";
            @__ctrl.HtmlEncode = false;

            #line 72 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Expression.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Count column. Header and item cells share the CSS class "r", so the whole column is
        /// styled alike. The header text comes from Count.HeaderText, a key the recipient e-mail
        /// grid also uses.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control11()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.HeaderText = "Count";
            @__ctrl.DataField = "Count";
            @__ctrl.ItemStyle.CssClass = "r";
            @__ctrl.HeaderStyle.CssClass = "r";

            #line 77 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Count.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three columns in display order: template column, Expression, Count. Reordering
        /// these Add calls moves each column's index in Columns and in each row's Cells; with this
        /// order, the lblHeader label sits in cell 0.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control6(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.TemplateField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control7();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control10();
            __ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.BoundField @__ctrl3;
            @__ctrl3 = this.__BuildControl__control11();
            __ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Keyword grid, stored in KeywordReport when the first pane's content template runs. With
        /// AutoGenerateColumns false, only the three declared columns appear, whatever extra fields
        /// the data carries.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlKeywordReport()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.KeywordReport = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "KeywordReport";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            // Columns and the row handler are both set at build time, before any data is bound to
            // the grid.
            this.__BuildControl__control6(@__ctrl.Columns);

            #line 70 "/_App/detailedreport.aspx"
            // Removing before adding keeps KeywordReport_RowDataBound attached exactly once. It
            // then fires for every row created during binding, including the header and footer
            // rows, so the handler sees more than data rows.
            @__ctrl.RowDataBound -= new System.Web.UI.WebControls.GridViewRowEventHandler(this.KeywordReport_RowDataBound);
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.KeywordReport_RowDataBound);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the first pane. It is called with the pane's content container and
        /// places the keyword grid between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control5(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlKeywordReport();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// First pane, stored in AccordionPane1. Header and Content receive template builders
        /// rather than controls, so the title label and grid above are created only when the pane
        /// instantiates these templates.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane1()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control4));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control5));
            @__ctrl.ID = "AccordionPane1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title of the second pane, which lists recipients by e-mail count. The resource key
        /// RecipientEmailsTitle.Text supplies the shown text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlRecipientEmailsTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.RecipientEmailsTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RecipientEmailsTitle";
            @__ctrl.Text = "Which are the recipients getting most e-mails?";

            #line 90 "/_App/detailedreport.aspx"
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("RecipientEmailsTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of the second pane. It adds the recipient title label to the header
        /// container, followed by a literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control12(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlRecipientEmailsTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</asp:Label>"));
        }
        
        /// <summary>
        /// Recipient column bound to the generic "Data" field. All six two-column grids bind "Data"
        /// and "Count", so one row shape of label and number serves each of them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control15()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Data";
            @__ctrl.HeaderText = "Recipient";

            #line 98 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Recipient.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Its default header reads "E-mails", but the lookup uses Count.HeaderText. This column
        /// therefore shows the same text as the keyword grid's Count column, not the
        /// Emails.HeaderText used by the sender and source-IP grids.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control16()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Count";
            @__ctrl.HeaderText = "E-mails";
            @__ctrl.ItemStyle.CssClass = "r";
            @__ctrl.HeaderStyle.CssClass = "r";

            #line 100 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Count.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Two columns in order, recipient then count; a recipient value is in cell 0 and its count
        /// in cell 1 of each data row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control14(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control15();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control16();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Second grid, stored in RecipientEmails. Unlike the keyword and last-e-mail grids, it
        /// gets no RowDataBound handler, so its cells show only the bound values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlRecipientEmails()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.RecipientEmails = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RecipientEmails";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            this.__BuildControl__control14(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the second pane. The whitespace literals around the grid change only
        /// the indentation of the rendered HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control13(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlRecipientEmails();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Second pane, stored in AccordionPane2. Its header and content builders point at the
        /// recipient title and the recipient e-mail grid methods.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane2()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control12));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            @__ctrl.ID = "AccordionPane2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title of the third pane, replaced at build time by the text of RecipientSpamTitle.Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlRecipientSpamTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.RecipientSpamTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RecipientSpamTitle";
            @__ctrl.Text = "Which are the recipients getting most spam?";

            #line 117 "/_App/detailedreport.aspx"
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("RecipientSpamTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds only the spam-recipient title label to the third pane's header, with no surrounding
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control17(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlRecipientSpamTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Recipient column of the spam grid. It shares Recipient.HeaderText with the second grid,
        /// so changing that resource changes both headers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control20()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Data";
            @__ctrl.HeaderText = "Recipient";

            #line 131 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Recipient.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Spam count column. Its header key SpamEmails.HeaderText is also used by the spam
        /// source-IP and top spam sender grids.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control21()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Count";
            @__ctrl.HeaderText = "Spam E-mails";
            @__ctrl.ItemStyle.CssClass = "r";
            @__ctrl.HeaderStyle.CssClass = "r";

            #line 133 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("SpamEmails.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Same recipient-then-count layout as the second grid, but bound to the spam data supplied
        /// for this grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control19(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control20();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control21();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Third grid, stored in RecipientSpam. Like every grid on the page it uses the "header"
        /// and "report" CSS classes, so a style change to those classes affects all eight grids.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlRecipientSpam()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.RecipientSpam = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RecipientSpam";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            this.__BuildControl__control19(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the third pane, placing the spam-recipient grid between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control18(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlRecipientSpam();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Third pane, stored in AccordionPane3. Its position among the panes comes only from the
        /// order of Add calls in the pane-collection method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane3()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control17));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            @__ctrl.ID = "AccordionPane3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title of the fourth pane, which groups e-mails by source IP; the shown text comes from
        /// EmailSourceIPTitle.Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlEmailSourceIPTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.EmailSourceIPTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "EmailSourceIPTitle";
            @__ctrl.Text = "Where are the e-mails coming from (by IP)?";

            #line 144 "/_App/detailedreport.aspx"
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("EmailSourceIPTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of the fourth pane, holding only the source-IP title label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control22(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlEmailSourceIPTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// IP column bound to "Data". Its header key IP.HeaderText is shared with the spam
        /// source-IP grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control25()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Data";
            @__ctrl.HeaderText = "IP";

            #line 155 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("IP.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// E-mail count column headed from Emails.HeaderText, the same key the top-senders grid
        /// uses.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control26()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Count";
            @__ctrl.HeaderText = "E-mails";
            @__ctrl.ItemStyle.CssClass = "r";
            @__ctrl.HeaderStyle.CssClass = "r";

            #line 157 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Emails.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the IP column, then the count column, so each data row holds the address in cell 0
        /// and its count in cell 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control24(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control25();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control26();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Fourth grid, stored in EmailSourceIP. It has no row handler, and its two declared
        /// columns are the only ones shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlEmailSourceIP()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.EmailSourceIP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "EmailSourceIP";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            this.__BuildControl__control24(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the fourth pane, placing the source-IP grid between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control23(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlEmailSourceIP();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Fourth pane, stored in AccordionPane4. It holds the e-mail source-IP title and grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane4()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control22));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23));
            @__ctrl.ID = "AccordionPane4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title of the fifth pane, which groups spam by source IP; the shown text comes from
        /// SpamSourceIPTitle.Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlSpamSourceIPTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.SpamSourceIPTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "SpamSourceIPTitle";
            @__ctrl.Text = "Where is the spam coming from (by IP)?";

            #line 169 "/_App/detailedreport.aspx"
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("SpamSourceIPTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of the fifth pane, holding only the spam source-IP title label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control27(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlSpamSourceIPTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// IP column for spam sources. It is bound to "Data" and headed from the shared
        /// IP.HeaderText key.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control30()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Data";
            @__ctrl.HeaderText = "IP";

            #line 181 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("IP.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Spam count column, headed from the shared SpamEmails.HeaderText key rather than the
        /// "Spam E-mails" default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control31()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Count";
            @__ctrl.HeaderText = "Spam E-mails";
            @__ctrl.ItemStyle.CssClass = "r";
            @__ctrl.HeaderStyle.CssClass = "r";

            #line 183 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("SpamEmails.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the IP column, then the spam count column, in that display order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control29(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control30();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control31();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Fifth grid, stored in SpamSourceIP. It has no row handler, and AutoGenerateColumns is
        /// off.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlSpamSourceIP()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.SpamSourceIP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "SpamSourceIP";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            this.__BuildControl__control29(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the fifth pane, placing the spam source-IP grid between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control28(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlSpamSourceIP();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Fifth pane, stored in AccordionPane5. It holds the spam source-IP title and grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane5()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control28));
            @__ctrl.ID = "AccordionPane5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title of the sixth pane, which ranks e-mail senders; the shown text comes from
        /// TopSendersTitle.Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlTopSendersTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.TopSendersTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TopSendersTitle";
            @__ctrl.Text = "Who are the top e-mail senders?";

            #line 194 "/_App/detailedreport.aspx"
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("TopSendersTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of the sixth pane, holding only the top-senders title label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control32(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlTopSendersTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Sender column bound to "Data". Its header key Sender.HeaderText is shared with the top
        /// spam senders grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control35()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Data";
            @__ctrl.HeaderText = "Sender";

            #line 206 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Sender.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// E-mail count column for senders. Its header comes from Emails.HeaderText, matching the
        /// e-mail source-IP grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control36()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Count";
            @__ctrl.HeaderText = "E-mails";
            @__ctrl.ItemStyle.CssClass = "r";
            @__ctrl.HeaderStyle.CssClass = "r";

            #line 208 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Emails.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the sender column, then the count column, in that display order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control34(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control35();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control36();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Sixth grid, stored in TopSenders. It has no row handler, and its cells show only the
        /// bound Data and Count values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlTopSenders()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.TopSenders = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TopSenders";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            this.__BuildControl__control34(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the sixth pane, placing the top-senders grid between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control33(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlTopSenders();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Sixth pane, stored in AccordionPane6. It holds the top-senders title and grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane6()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control32));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control33));
            @__ctrl.ID = "AccordionPane6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title of the seventh pane, which ranks spam senders; the shown text comes from
        /// TopSpamSendersTitle.Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlTopSpamSendersTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.TopSpamSendersTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TopSpamSendersTitle";
            @__ctrl.Text = "Who are the top spam senders?";

            #line 219 "/_App/detailedreport.aspx"
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("TopSpamSendersTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of the seventh pane, holding only the top spam senders title label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control37(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlTopSpamSendersTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Sender column for spam, bound to "Data" and headed from the shared Sender.HeaderText
        /// key.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control40()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Data";
            @__ctrl.HeaderText = "Sender";

            #line 231 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Sender.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Spam count column, headed from SpamEmails.HeaderText, the third grid to use that key.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control41()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "Count";
            @__ctrl.HeaderText = "Spam E-mails";
            @__ctrl.ItemStyle.CssClass = "r";
            @__ctrl.HeaderStyle.CssClass = "r";

            #line 233 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("SpamEmails.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the sender column, then the spam count column, in that display order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control39(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control40();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control41();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Seventh grid, stored in TopSpamSenders. It has no row handler, and AutoGenerateColumns
        /// is off.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlTopSpamSenders()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.TopSpamSenders = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TopSpamSenders";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            this.__BuildControl__control39(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the seventh pane, placing the top spam senders grid between
        /// whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control38(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlTopSpamSenders();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Seventh pane, stored in AccordionPane7. It holds the top spam senders title and grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane7()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control37));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control38));
            @__ctrl.ID = "AccordionPane7";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title of the eighth pane, which lists individual recent e-mails. The number of rows in
        /// the grid below is set by whatever data is bound to it; nothing in this class limits it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLastEmailsTitle()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.LastEmailsTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LastEmailsTitle";
            @__ctrl.Text = "Which are the last 100 emails received?";

            #line 244 "/_App/detailedreport.aspx"
            @__ctrl.Text = System.Convert.ToString(GetLocalResourceObject("LastEmailsTitle.Text"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of the eighth pane, holding only the last-e-mails title label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control42(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlLastEmailsTitle();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// IP column of the last e-mails grid. It binds "IP" rather than "Data", and it keeps its
        /// literal header "IP" because no resource lookup follows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control45()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "IP";
            @__ctrl.HeaderText = "IP";
            return @__ctrl;
        }
        
        /// <summary>
        /// Date/Time column bound to JobTime. The format "{0:g}" writes a date value with the
        /// current culture's short date and short time patterns, so the same value renders
        /// differently depending on the culture InitializeCulture sets.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control46()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "JobTime";
            @__ctrl.HeaderText = "Date/Time";
            @__ctrl.DataFormatString = "{0:g}";

            #line 258 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("DateTime.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Label created in each row's SCL cell. It has the ID "lblSCL", no text and no binding, so
        /// it shows something only if set per row, and it can be reached only through its row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control49()
        {
            System.Web.UI.WebControls.Label __ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSCL";
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template body of the SCL column. It runs once per row and places the lblSCL label
        /// between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control48(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControl__control49();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        /// <summary>
        /// SCL template column. Header and item cells share the class "c", and the header text
        /// comes from SCL.HeaderText. The null extractor means no values are read back from the
        /// label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control47()
        {
            System.Web.UI.WebControls.TemplateField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control48), null);
            @__ctrl.HeaderText = "SCL";
            @__ctrl.HeaderStyle.CssClass = "c";
            @__ctrl.ItemStyle.CssClass = "c";

            #line 260 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("SCL.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Subject column bound to the "SubjectHdr" field, headed from Subject.HeaderText.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control50()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "SubjectHdr";
            @__ctrl.HeaderText = "Subject";

            #line 265 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("Subject.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// From column bound to the "FromHdr" field, headed from From.HeaderText.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control51()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "FromHdr";
            @__ctrl.HeaderText = "From";

            #line 270 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("From.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// To column bound to the "ToHdr" field, headed from To.HeaderText.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control52()
        {
            System.Web.UI.WebControls.BoundField __ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "ToHdr";
            @__ctrl.HeaderText = "To";

            #line 272 "/_App/detailedreport.aspx"
            @__ctrl.HeaderText = System.Convert.ToString(GetLocalResourceObject("To.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Six columns in display order: IP, Date/Time, SCL, Subject, From, To. The lblSCL label
        /// therefore sits in cell index 2 of each data row, and moving an Add call shifts that
        /// index.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control44(System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            System.Web.UI.WebControls.BoundField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control45();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.BoundField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control46();
            __ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.__BuildControl__control47();
            __ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.BoundField @__ctrl4;
            @__ctrl4 = this.__BuildControl__control50();
            __ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.BoundField @__ctrl5;
            @__ctrl5 = this.__BuildControl__control51();
            __ctrl.Add(@__ctrl5);
            System.Web.UI.WebControls.BoundField @__ctrl6;
            @__ctrl6 = this.__BuildControl__control52();
            __ctrl.Add(@__ctrl6);
        }
        
        /// <summary>
        /// Eighth grid, stored in LastEmails. Each bound item must expose IP, JobTime, SubjectHdr,
        /// FromHdr and ToHdr, because a BoundField throws during binding when its field is missing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControlLastEmails()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.LastEmails = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LastEmails";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.HeaderStyle.CssClass = "header";
            @__ctrl.CssClass = "report";
            this.__BuildControl__control44(@__ctrl.Columns);

            #line 254 "/_App/detailedreport.aspx"
            // Removing before adding keeps LastEmails_RowDataBound attached exactly once. It then
            // fires for every row the grid creates, including the header and footer rows, not only
            // data rows.
            @__ctrl.RowDataBound -= new System.Web.UI.WebControls.GridViewRowEventHandler(this.LastEmails_RowDataBound);
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.LastEmails_RowDataBound);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of the eighth pane, placing the last e-mails grid between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control43(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.__BuildControlLastEmails();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Eighth and last pane, stored in AccordionPane8. It holds the last-e-mails title and
        /// grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.AccordionPane __BuildControlAccordionPane8()
        {
            AjaxControlToolkit.AccordionPane @__ctrl;
            @__ctrl = new AjaxControlToolkit.AccordionPane();
            this.AccordionPane8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Header = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control42));
            @__ctrl.Content = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control43));
            @__ctrl.ID = "AccordionPane8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the eight panes in display order. Pane 1 gets index 0 in Panes and pane 8 gets
        /// index 7, and these are the indexes the accordion's selected-pane index refers to.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control3(AjaxControlToolkit.AccordionPaneCollection __ctrl)
        {
            AjaxControlToolkit.AccordionPane @__ctrl1;
            @__ctrl1 = this.__BuildControlAccordionPane1();
            __ctrl.Add(@__ctrl1);
            AjaxControlToolkit.AccordionPane @__ctrl2;
            @__ctrl2 = this.__BuildControlAccordionPane2();
            __ctrl.Add(@__ctrl2);
            AjaxControlToolkit.AccordionPane @__ctrl3;
            @__ctrl3 = this.__BuildControlAccordionPane3();
            __ctrl.Add(@__ctrl3);
            AjaxControlToolkit.AccordionPane @__ctrl4;
            @__ctrl4 = this.__BuildControlAccordionPane4();
            __ctrl.Add(@__ctrl4);
            AjaxControlToolkit.AccordionPane @__ctrl5;
            @__ctrl5 = this.__BuildControlAccordionPane5();
            __ctrl.Add(@__ctrl5);
            AjaxControlToolkit.AccordionPane @__ctrl6;
            @__ctrl6 = this.__BuildControlAccordionPane6();
            __ctrl.Add(@__ctrl6);
            AjaxControlToolkit.AccordionPane @__ctrl7;
            @__ctrl7 = this.__BuildControlAccordionPane7();
            __ctrl.Add(@__ctrl7);
            AjaxControlToolkit.AccordionPane @__ctrl8;
            @__ctrl8 = this.__BuildControlAccordionPane8();
            __ctrl.Add(@__ctrl8);
        }

        /// <summary>
        /// Accordion holding all eight panes, stored in Accordion1. Its header, selected-header and
        /// content CSS class names must match the stylesheet for the panes to be styled.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.Accordion __BuildControlAccordion1()
        {
            AjaxControlToolkit.Accordion @__ctrl;
            @__ctrl = new AjaxControlToolkit.Accordion();
            this.Accordion1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Accordion1";
            // Keeps one pane open at all times, so clicking the open pane's header does not
            // collapse it.
            @__ctrl.RequireOpenedPane = true;
            @__ctrl.HeaderCssClass = "accordianHeader";
            @__ctrl.HeaderSelectedCssClass = "accordionHeaderSelected";
            @__ctrl.ContentCssClass = "accordionContent";
            @__ctrl.FadeTransitions = true;
            // At 25 frames per second, a 500 ms transition draws 25 × 0.5 = 12.5, roughly 12 to 13
            // frames. Raising either value makes the fade smoother or longer.
            @__ctrl.FramesPerSecond = 25;
            @__ctrl.TransitionDuration = 500;
            // Panes are added after all accordion settings are set; each pane is built by its own
            // method in the pane-collection method.
            this.__BuildControl__control3(@__ctrl.Panes);
            return @__ctrl;
        }

        /// <summary>
        /// Panel around the accordion, stored in pnlReport. The literals wrap the accordion in a
        /// div with class "group", so hiding this panel hides the whole report.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlReport()
        {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pnlReport = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlReport";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"group\">\r\n"));
            AjaxControlToolkit.Accordion @__ctrl1;
            @__ctrl1 = this.__BuildControlAccordion1();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Body for the master's ContentPlaceHolder1 placeholder: the ScriptManager first, then the
        /// report panel. Swapping them would place the accordion before the ScriptManager it
        /// depends on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.ScriptManager @__ctrl1;
            @__ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.__BuildControlpnlReport();
            __parser.AddParsedSubObject(@__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Configures the page itself. It sets the master page, runs culture setup, then registers
        /// the two content templates. The title starts empty and is set from PageResource.Title at
        /// the end.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(detailedreport_aspx __ctrl)
        {
            __ctrl.Title = "";
            // Must match the master dependency listed in the constructor. The placeholder IDs
            // "head" and "ContentPlaceHolder1" used below must exist in this master page.
            __ctrl.MasterPageFile = "~/secure.master";
            // Runs before any GetLocalResourceObject call, including those in templates built
            // later. A culture set by an override of InitializeCulture therefore governs every
            // localized string on the page.
            this.InitializeCulture();
            // Content templates are only registered here; their build methods run later, when the
            // master page instantiates them into its placeholders.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Whitespace-only literals added directly to the page outside any content block.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));

            #line 11 "/_App/detailedreport.aspx"
            __ctrl.Title = System.Convert.ToString(GetLocalResourceObject("PageResource.Title"), System.Globalization.CultureInfo.CurrentCulture);

            #line default
            #line hidden
        }
        
        /// <summary>
        /// Called by the framework before the page lifecycle events. The base call comes first,
        /// then the control tree, then the dependencies and the output cache, whose static values
        /// the constructor has already filled.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Ties the cached output to the .aspx and master files, so editing either one expires
            // the cached entries.
            this.AddWrappedFileDependencies(ASP.detailedreport_aspx.__fileDependencies);
            // Turns on output caching for this request with the shared settings: 300 seconds, on
            // the server, varied by "user".
            this.InitOutputCache(ASP.detailedreport_aspx.__outputCacheSettings);
        }

        /// <summary>
        /// Returns a fixed integer that the page framework uses as this page type's hash code, for
        /// example when checking posted view state. Its value carries no meaning beyond identifying
        /// the type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -1835775739;
        }

        /// <summary>
        /// IHttpHandler entry point. It adds nothing and hands the request to the base page, which
        /// runs the page lifecycle, including FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
