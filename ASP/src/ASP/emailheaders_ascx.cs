// ASP.emailheaders_ascx
using System;
using System.Globalization;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;

namespace ASP {
    /// <summary>
    /// Builds the markup of the email headers user control: a titled group box holding a two-column
    /// GridView of header rows. The control tree is built in FrameworkInitialize, before Init, so
    /// the inherited HeaderGrid member and its RowDataBound handler are in place before base-class
    /// page events run. Visible text comes from local resources looked up through this control's
    /// virtual path.
    /// </summary>
    public class emailheaders_ascx : GarbeLix.Moderator.EmailHeadersControl {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; only the first
        /// construction sets it, and nothing shown here reads it afterwards.
        /// </summary>
        private static bool __initialized;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public emailheaders_ascx() {
      // GetLocalResourceObject resolves local resource files by this path, so every resource
      // lookup below depends on it being set before the tree is built.
      this.AppRelativeVirtualPath = "~/emailheaders.ascx";
            // Only the first instance in the app domain takes this branch; later instances skip
            // it.
            if ((global::ASP.emailheaders_ascx.__initialized == false)) {
                global::ASP.emailheaders_ascx.__initialized = true;
      }
    }
        
        /// <summary>
        /// A straight cast of the request's profile, so a profile object of another type throws
        /// InvalidCastException when this property is read.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application object to the application's global type, so it only works
        /// while that class handles requests.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the label placed in each row's Header cell; its Text and ToolTip start from
        /// resources and can be replaced when the row is data-bound.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControl__control5() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl =  new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = ((System.Web.UI.TemplateControl)(this));
            // Applying the skin before the properties below lets those explicit values override
            // any skin setting.
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblHeader";
            // A missing resource comes back as null, which Convert.ToString turns into an empty
            // string, so the label then shows nothing.
            __ctrl.Text = Convert.ToString(base.GetLocalResourceObject("lblHeaderResource1.Text"), CultureInfo.CurrentCulture);
            __ctrl.ToolTip = Convert.ToString(base.GetLocalResourceObject("lblHeaderResource1.ToolTip"), CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs once for each row that instantiates the Header template. The repeated ID
        /// "lblHeader" stays unique because each GridViewRow is its own naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control4(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Label lblHeader = this.__BuildControl__control5();
            __parser.AddParsedSubObject(lblHeader);
            __parser.AddParsedSubObject(new LiteralControl("\r\n                "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control3() {
            System.Web.UI.WebControls.TemplateField __ctrl;
            __ctrl =  new System.Web.UI.WebControls.TemplateField();
            // The null second delegate means no values are extracted from this template, so it
            // only displays data and supports no two-way binding.
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control4), null);
            // This literal is overwritten below by the resource value. For example, if the
            // resource is missing, the header becomes "" rather than "Header".
            __ctrl.HeaderText = "Header";
            __ctrl.FooterText = Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource1.FooterText"), CultureInfo.CurrentCulture);
            __ctrl.AccessibleHeaderText = Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource1.AccessibleHeaderText"), CultureInfo.CurrentCulture);
            __ctrl.HeaderText = Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource1.HeaderText"), CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the row's value box. ReadOnly lets the text be selected and copied, but ASP.NET
        /// ignores posted changes to a read-only TextBox.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control8() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl =  new System.Web.UI.WebControls.TextBox();
            __ctrl.TemplateControl = ((System.Web.UI.TemplateControl)(this));
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tbValue";
            __ctrl.ReadOnly = true;
            __ctrl.CssClass = "w";
            __ctrl.ToolTip = Convert.ToString(base.GetLocalResourceObject("tbValueResource1.ToolTip"), CultureInfo.CurrentCulture);
            __ctrl.Text = Convert.ToString(base.GetLocalResourceObject("tbValueResource1.Text"), CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.TextBox tbValue = this.__BuildControl__control8();
            __parser.AddParsedSubObject(tbValue);
            __parser.AddParsedSubObject(new LiteralControl("\r\n                "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control6() {
            System.Web.UI.WebControls.TemplateField __ctrl;
            __ctrl =  new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control7), null);
            // Like the Header column, this literal is replaced by the resource value on the next
            // line.
            __ctrl.HeaderText = "Value";
            __ctrl.HeaderText = Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource2.HeaderText"), CultureInfo.CurrentCulture);
            __ctrl.FooterText = Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource2.FooterText"), CultureInfo.CurrentCulture);
            __ctrl.AccessibleHeaderText = Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource2.AccessibleHeaderText"), CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// The add order fixes the column order: the Header template is column 0 and the Value
        /// template is column 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.WebControls.DataControlFieldCollection __ctrl) {
            System.Web.UI.WebControls.TemplateField __ctrl1 = this.__BuildControl__control3();
            __ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.TemplateField __ctrl2 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Sets the header row's CSS class; it repeats the class already assigned in the grid
        /// builder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.CssClass = "header";
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControlHeaderGrid() {
            System.Web.UI.WebControls.GridView __ctrl;
            // Assigns the inherited HeaderGrid member, so base-class code can bind data to the
            // same instance that is added to the tree.
            this.HeaderGrid =  new System.Web.UI.WebControls.GridView();
            __ctrl = this.HeaderGrid;
            this.HeaderGrid.ApplyStyleSheetSkin(this.Page);
            this.HeaderGrid.ID = "HeaderGrid";
            // With auto-generation off, only the two template columns are rendered, whatever
            // properties the bound items have.
            this.HeaderGrid.AutoGenerateColumns = false;
            this.HeaderGrid.HeaderStyle.CssClass = "header";
            this.HeaderGrid.GridLines = System.Web.UI.WebControls.GridLines.None;
            // No header row is rendered, so each row shows only a label and its value.
            this.HeaderGrid.ShowHeader = false;
            this.__BuildControl__control2(this.HeaderGrid.Columns);
            this.__BuildControl__control9(this.HeaderGrid.HeaderStyle);
            ((System.Web.UI.IAttributeAccessor)(this.HeaderGrid)).SetAttribute("PagerStyle-PrevPageText", Convert.ToString(base.GetLocalResourceObject("HeaderGridResource1.PagerStyle.PrevPageText"), CultureInfo.CurrentCulture));
            ((System.Web.UI.IAttributeAccessor)(this.HeaderGrid)).SetAttribute("PagerStyle-NextPageText", Convert.ToString(base.GetLocalResourceObject("HeaderGridResource1.PagerStyle.NextPageText"), CultureInfo.CurrentCulture));
            // Shown instead of rows when the bound data source has no items.
            this.HeaderGrid.EmptyDataText = Convert.ToString(base.GetLocalResourceObject("HeaderGridResource1.EmptyDataText"), CultureInfo.CurrentCulture);
            this.HeaderGrid.Caption = Convert.ToString(base.GetLocalResourceObject("HeaderGridResource1.Caption"), CultureInfo.CurrentCulture);
            this.HeaderGrid.ToolTip = Convert.ToString(base.GetLocalResourceObject("HeaderGridResource1.ToolTip"), CultureInfo.CurrentCulture);
            // Removing before adding keeps exactly one subscription, so HeaderGrid_RowDataBound
            // runs once for each row as it is bound.
            this.HeaderGrid.RowDataBound -= new System.Web.UI.WebControls.GridViewRowEventHandler(this.HeaderGrid_RowDataBound);
            this.HeaderGrid.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.HeaderGrid_RowDataBound);
            return __ctrl;
        }
        
        /// <summary>
        /// Turning off view state here also stops child controls from saving theirs, so HeaderGrid
        /// keeps no rows across postbacks and must be bound again on every request to show data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(emailheaders_ascx __ctrl) {
            __ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Parsed objects render in the order they are added: this opening markup, then the
            // grid, then the closing div.
            __parser.AddParsedSubObject(new LiteralControl("\r\n\r\n<div class=\"group\">\r\n<h1>All Headers</h1>\r\n    "));
            System.Web.UI.WebControls.GridView HeaderGrid = this.__BuildControlHeaderGrid();
            __parser.AddParsedSubObject(HeaderGrid);
            __parser.AddParsedSubObject(new LiteralControl("\r\n</div>\r\n"));
        }
        
        /// <summary>
        /// The base class runs first, then the tree is attached to this instance, so the child
        /// controls exist before the Init phase starts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

#pragma warning restore 1591
