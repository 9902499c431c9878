/*
 * Builds the fixed control tree of a user control that reports keyword matches for one e-mail
 * message. The tree is a table of read-only label and text box pairs (From, Date/Time, To,
 * Subject, Initial SCL, Final SCL, Matches), followed by a repeater whose items each hold a match
 * grid and an operation label. ASP.NET calls FrameworkInitialize, which calls __BuildControlTree;
 * that method calls the single-control builders in document order and puts literal HTML between
 * them, so the order of calls is the render order. The repeater item template and the grid's
 * template column are delegates that run again for each data item at binding time, and their
 * data-bound events go to handlers inherited from the base class. The only shared state is the
 * pair of static fields, which every instance in the application domain sees.
 */
namespace ASP
{
    using System;
    using System.Globalization;
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// Adds nothing but construction of the markup; the named members it fills (lblFromHdr,
    /// tbSubject, RuleRepeater and the rest) and both event handlers are not declared here, so they
    /// come from GarbeLix.Moderator.EmailKeywordsControl, whose code reads and fills them after
    /// this tree exists.
    /// </summary>
    public class emailkeywords_ascx : GarbeLix.Moderator.EmailKeywordsControl
    {
        /// <summary>
        /// Shared by every instance in the application domain. The page compiler's string resource
        /// is not in this build (Mono cannot read one either) and this control's markup needs none,
        /// so none is read and __stringResource stays null.
        /// </summary>
        private static bool __initialized = false;

        private static object __stringResource;

        [System.Diagnostics.DebuggerNonUserCode]
        public emailkeywords_ascx()
        {
            // GetLocalResourceObject looks up local resources by the control's virtual path, so
            // this must be set before FrameworkInitialize builds the tree; every resource key used
            // below is resolved against this path.
            this.AppRelativeVirtualPath = "~/emailkeywords.ascx";
            // Only the first instance constructed in the application domain finds the flag false;
            // each later instance skips the block, and the block does nothing but set the flag.
            if ((emailkeywords_ascx.__initialized == false))
            {
                emailkeywords_ascx.__initialized = true;
            }
        }

        /// <summary>
        /// Casts the current request's profile to DefaultProfile; the explicit cast throws
        /// InvalidCastException if the application is configured with some other profile type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Gives the application object typed as global_asax; the cast throws InvalidCastException
        /// if the running application instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        #region Control Rendering

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblFromHdr()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // The member is assigned before any property is set, so the base class sees the same
            // object that ends up in the tree.
            this.lblFromHdr = @__ctrl;
            // The skin is applied before the explicit properties, so every value set below
            // overrides what the skin gives.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblFromHdr";
            // This literal is overwritten two lines down; Convert.ToString turns a null resource
            // object into an empty string, so a key with no value leaves the label blank rather
            // than showing "From".
            @__ctrl.Text = "From";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblFromHdrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblFromHdrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbFromHdr()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbFromHdr = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbFromHdr";
            // ASP.NET does not load posted values into a read-only TextBox, so its Text changes
            // only from server code, never from the browser.
            @__ctrl.ReadOnly = true;
            // The From, Date/Time and To boxes share class "s"; the Subject box uses "subject",
            // and the Initial SCL, Final SCL and Matches boxes use "scl".
            @__ctrl.CssClass = "s";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbFromHdrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbFromHdrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblDateTime()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDateTime = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDateTime";
            // Overwritten by the resource text on the next line but one, as with every literal
            // Text here.
            @__ctrl.Text = "Date/Time";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblDateTimeResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblDateTimeResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbDateTime()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbDateTime = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbDateTime";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "s";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbDateTimeResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbDateTimeResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblToHdr()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblToHdr = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblToHdr";
            @__ctrl.Text = "To";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblToHdrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblToHdrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbToHdr()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbToHdr = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbToHdr";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "s";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbToHdrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbToHdrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSubjectHdr()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSubjectHdr = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSubjectHdr";
            // Here Text is read from resources before ToolTip; the two properties are independent,
            // so the order has no effect on the result.
            @__ctrl.Text = "Subject";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblSubjectHdrResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblSubjectHdrResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbSubject()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbSubject = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbSubject";
            @__ctrl.ReadOnly = true;
            // The only text box with class "subject", set apart from the short header fields
            // above.
            @__ctrl.CssClass = "subject";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbSubjectResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbSubjectResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblInitialSCL()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblInitialSCL = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblInitialSCL";
            // Default text only; the resource lookup below replaces it.
            @__ctrl.Text = "Initial SCL";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblInitialSCLResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblInitialSCLResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbInitialSCL()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbInitialSCL = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbInitialSCL";
            @__ctrl.ReadOnly = true;
            // Both SCL boxes and the Matches box share class "scl", so one style rule covers all
            // three.
            @__ctrl.CssClass = "scl";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbInitialSCLResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbInitialSCLResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblFinalSCL()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFinalSCL = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblFinalSCL";
            @__ctrl.Text = "Final SCL";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblFinalSCLResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblFinalSCLResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbFinalSCL()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbFinalSCL = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbFinalSCL";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "scl";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbFinalSCLResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbFinalSCLResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblMatches()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMatches = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMatches";
            @__ctrl.Text = "Matches";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblMatchesResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblMatchesResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltbMatches()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.tbMatches = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbMatches";
            @__ctrl.ReadOnly = true;
            @__ctrl.CssClass = "scl";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("tbMatchesResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("tbMatchesResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control7()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // Set by hand because this label is created inside a template, where it would not
            // otherwise be tied to this control for resource and path resolution.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // Every row gets a label with the same ID; each GridViewRow is a naming container, so
            // the rendered client IDs stay distinct.
            @__ctrl.ID = "lblHeader";
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblHeaderResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblHeaderResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control6(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Label __ctrl0;
            __ctrl0 = this.__BuildControl__control7();
            @__parser.AddParsedSubObject(__ctrl0);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control5()
        {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            // The second argument is null, so the template offers no method for extracting values
            // back out of the row, and two-way binding reads nothing from this column.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6), null);
            @__ctrl.HeaderText = "Header";
            // Parsed with the invariant culture so "15%" reads the same on any server culture;
            // with the 35% and 50% columns below the three header widths add up to 100%.
            @__ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Parse("15%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.FooterText = System.Convert.ToString(this.GetLocalResourceObject("TemplateFieldResource1.FooterText"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(this.GetLocalResourceObject("TemplateFieldResource1.AccessibleHeaderText"), System.Globalization.CultureInfo.CurrentCulture);
            // Replaces the "Header" literal set above; a missing resource value leaves the header
            // empty.
            @__ctrl.HeaderText = System.Convert.ToString(this.GetLocalResourceObject("TemplateFieldResource1.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control8()
        {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.HeaderText = "Expression";
            @__ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Parse("35%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataField = "Expression";
            // With HtmlEncode on, a value such as "<b>" is shown as the literal text rather than
            // read as markup.
            @__ctrl.HtmlEncode = true;
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(this.GetLocalResourceObject("BoundFieldResource1.AccessibleHeaderText"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(this.GetLocalResourceObject("BoundFieldResource1.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(this.GetLocalResourceObject("BoundFieldResource1.FooterText"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField __BuildControl__control9()
        {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.HeaderText = "Source";
            @__ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Parse("50%", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.DataField = "Source";
            @__ctrl.HtmlEncode = true;
            @__ctrl.HeaderText = System.Convert.ToString(this.GetLocalResourceObject("BoundFieldResource2.HeaderText"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(this.GetLocalResourceObject("BoundFieldResource2.AccessibleHeaderText"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(this.GetLocalResourceObject("BoundFieldResource2.FooterText"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl)
        {
            System.Web.UI.WebControls.TemplateField __ctrl0;
            __ctrl0 = this.__BuildControl__control5();
            @__ctrl.Add(__ctrl0);
            System.Web.UI.WebControls.BoundField __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.BoundField __ctrl2;
            __ctrl2 = this.__BuildControl__control9();
            @__ctrl.Add(__ctrl2);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control10(System.Web.UI.WebControls.TableItemStyle @__ctrl)
        {
            @__ctrl.CssClass = "header";
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView __BuildControl__control3()
        {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            // Needed because the grid is created inside the repeater's item template, like the
            // labels above.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "MatchRepeater";
            @__ctrl.CssClass = "kreport";
            // Turned off so that only the three columns added next are shown; otherwise the grid
            // would add a column for each public property of the bound items as well.
            @__ctrl.AutoGenerateColumns = false;
            this.__BuildControl__control4(@__ctrl.Columns);
            this.__BuildControl__control10(@__ctrl.HeaderStyle);
            @__ctrl.Caption = System.Convert.ToString(this.GetLocalResourceObject("MatchRepeaterResource1.Caption"), System.Globalization.CultureInfo.CurrentCulture);
            // Shown in place of rows when the grid is bound to a source with no items.
            @__ctrl.EmptyDataText = System.Convert.ToString(this.GetLocalResourceObject("MatchRepeaterResource1.EmptyDataText"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("MatchRepeaterResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            // The grid is new, so removing the handler first finds nothing; together the two lines
            // leave exactly one subscription.
            @__ctrl.RowDataBound -= new System.Web.UI.WebControls.GridViewRowEventHandler(this.MatchRepeater_RowDataBound);
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.MatchRepeater_RowDataBound);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control11()
        {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblOperation";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetLocalResourceObject("lblOperationResource1.ToolTip"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.GetLocalResourceObject("lblOperationResource1.Text"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div class=\"rule\">\r\n            "));
            System.Web.UI.WebControls.GridView __ctrl0;
            __ctrl0 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl0);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            \r\n            <div class=\"operation\">"));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control11();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n        </div>        \r\n    "));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater __BuildControlRuleRepeater()
        {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.RuleRepeater = @__ctrl;
            // A plain CompiledTemplateBuilder, unlike the grid's bindable one, so repeater items
            // give no two-way binding extraction.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            @__ctrl.ID = "RuleRepeater";
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(this.RuleRepeater_ItemDataBound);
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.RuleRepeater_ItemDataBound);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(emailkeywords_ascx @__ctrl)
        {
            // Turning view state off here also turns it off for every child, so values written
            // into the text boxes, grids and repeater are not kept across postbacks and must be
            // set again on each request.
            @__ctrl.EnableViewState = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the group div, writes the fixed "Keyword Reporting" heading and starts the
            // table; the cells are then filled by the builders in turn.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div class=\"group\">\r\n" +
                        "<h1>Keyword Reporting</h1>\r\n" +
                        "<table>\r\n    <tr>\r\n        <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl0;
            __ctrl0 = this.__BuildControllblFromHdr();
            @__parser.AddParsedSubObject(__ctrl0);
            // Literal markup closes the label cell and opens the value cell, so each label and
            // text box pair shares one table row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            System.Web.UI.WebControls.TextBox __ctrl1;
            __ctrl1 = this.__BuildControltbFromHdr();
            @__parser.AddParsedSubObject(__ctrl1);
            // Date/Time sits on the same row as From, in a cell with class "label2" rather than
            // "label".
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td class=\"label2\">"));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControllblDateTime();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            System.Web.UI.WebControls.TextBox __ctrl3;
            __ctrl3 = this.__BuildControltbDateTime();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl4;
            __ctrl4 = this.__BuildControllblToHdr();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            System.Web.UI.WebControls.TextBox __ctrl5;
            __ctrl5 = this.__BuildControltbToHdr();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.__BuildControllblSubjectHdr();
            @__parser.AddParsedSubObject(__ctrl6);
            // The subject cell spans three columns, so it takes the width of the From and
            // Date/Time value cells together.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td colspan=\"3\">"));
            System.Web.UI.WebControls.TextBox __ctrl7;
            __ctrl7 = this.__BuildControltbSubject();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl8;
            __ctrl8 = this.__BuildControllblInitialSCL();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            System.Web.UI.WebControls.TextBox __ctrl9;
            __ctrl9 = this.__BuildControltbInitialSCL();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl10;
            __ctrl10 = this.__BuildControllblFinalSCL();
            @__parser.AddParsedSubObject(__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            System.Web.UI.WebControls.TextBox __ctrl11;
            __ctrl11 = this.__BuildControltbFinalSCL();
            @__parser.AddParsedSubObject(__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n    <tr>\r\n        <td class=\"label\">"));
            System.Web.UI.WebControls.Label __ctrl12;
            __ctrl12 = this.__BuildControllblMatches();
            @__parser.AddParsedSubObject(__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        <td>"));
            System.Web.UI.WebControls.TextBox __ctrl13;
            __ctrl13 = this.__BuildControltbMatches();
            @__parser.AddParsedSubObject(__ctrl13);
            // The table is closed before the repeater is added, so the rule items render below the
            // header table, still inside the group div.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n    </tr>\r\n</table>\r\n"));
            System.Web.UI.WebControls.Repeater __ctrl14;
            __ctrl14 = this.__BuildControlRuleRepeater();
            @__parser.AddParsedSubObject(__ctrl14);
            // Closes the group div opened by the first literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>"));
        }

        #endregion

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // The base initialization runs first. No string resource was read, so the pointer set
            // here is null; the tree below takes nothing from it.
            base.FrameworkInitialize();
            this.SetStringResourcePointer(emailkeywords_ascx.__stringResource, 0);
            // Passes this very instance, so the tree is built once per instance, directly under
            // this control.
            this.__BuildControlTree(this);
        }
    }
}
