/*
 * Builds and renders an e-mail list control derived from EmailGridControl. Its parts are a
 * ten-second Timer, a message panel that refreshes on each Tick, and an outer panel. The outer
 * panel holds a filter control and an inner panel with a toolbar and a grid. FrameworkInitialize
 * calls __BuildControlTree, which calls one builder method per element; each builder creates its
 * control, sets it up, stores it in a field where one exists, wires its handlers and returns it
 * for its parent to add. __Render__control1 then writes a client script block and renders the
 * three top-level children by index, so their order in __BuildControlTree must stay fixed.
 */
namespace ASP
{
    using GarbeLix.Moderator;
    using GarbeLix.Moderator.Controls;
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public partial class emailgrid_ascx : global::GarbeLix.Moderator.EmailGridControl
    {

        /// <summary>
        /// Static, so it is shared by every instance in the application domain. Once the first
        /// constructor sets it, later constructors skip the guarded block.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Static; FrameworkInitialize passes it to SetStringResourcePointer with an offset of 0.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Runs for each new instance, before FrameworkInitialize builds any child control. Only
        /// the virtual path and the shared flag are set here, so no child field is usable until the
        /// tree is built.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public emailgrid_ascx()
        {
            // Local resource lookups for this control are resolved against this path.
            this.AppRelativeVirtualPath = "~/emailgrid.ascx";
            // The page compiler's string resource is not in this build (Mono cannot read one
            // either), so no resource is read and the render method carries its script text.
            if ((global::ASP.emailgrid_ascx.__initialized == false))
            {
                global::ASP.emailgrid_ascx.__initialized = true;
            }
        }

        /// <summary>
        /// Typed view of the request's profile. The cast to DefaultProfile throws
        /// InvalidCastException when Context.Profile holds another profile type, and the getter
        /// needs a live HttpContext.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Same pattern for the request's HttpApplication, cast to global_asax. An application
        /// object of any other type makes the cast throw.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Creates the polling Timer and stores it in NewDataTimer. Interval is in milliseconds, so
        /// 10000 gives a Tick postback about every 10 seconds while the page stays open, handled on
        /// the server by NewDataTimer_Tick. The trigger built by __BuildControl__control4 names
        /// this control by the ID "NewDataTimer", so renaming one means renaming the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Timer __BuildControlNewDataTimer()
        {
            global::System.Web.UI.Timer @__ctrl;
            @__ctrl = new global::System.Web.UI.Timer();
            this.NewDataTimer = @__ctrl;
            @__ctrl.ID = "NewDataTimer";
            @__ctrl.Interval = 10000;
            // Removing the handler before adding it keeps it attached exactly once, even if this
            // builder runs twice on one instance. Removing a handler that is not attached does
            // nothing. The same pair recurs in every builder here that wires an event.
            @__ctrl.Tick -= new global::System.EventHandler<EventArgs>(this.NewDataTimer_Tick);
            @__ctrl.Tick += new global::System.EventHandler<EventArgs>(this.NewDataTimer_Tick);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the message child directly by its class, stores it in UserMessage and routes its
        /// Click event to UserMessage_Click. InitializeAsUserControl binds it to the hosting Page
        /// before its ID and handler are set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.usermessage_ascx __BuildControlUserMessage()
        {
            global::ASP.usermessage_ascx @__ctrl;
            @__ctrl = new global::ASP.usermessage_ascx();
            this.UserMessage = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "UserMessage";
            @__ctrl.Click -= new global::System.EventHandler(this.UserMessage_Click);
            @__ctrl.Click += new global::System.EventHandler(this.UserMessage_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Content template of MessageBoxUpdatePanel: the UserMessage control between two
        /// whitespace literals. The method runs when the panel instantiates its template, which is
        /// when UserMessage is created and assigned, not when __BuildControlTree runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.usermessage_ascx @__ctrl2;
            @__ctrl2 = this.__BuildControlUserMessage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
        }

        /// <summary>
        /// Async trigger that makes MessageBoxUpdatePanel refresh when the control with ID
        /// NewDataTimer raises Tick. The timer and the panel are both direct children of this
        /// control, so the bare ID is enough to find it. EventName must match the Timer's event
        /// name exactly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.AsyncPostBackTrigger __BuildControl__control4()
        {
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new global::System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "NewDataTimer";
            @__ctrl.EventName = "Tick";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the single timer trigger to the collection passed in, which is the Triggers
        /// collection of MessageBoxUpdatePanel.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(global::System.Web.UI.UpdatePanelTriggerCollection __ctrl)
        {
            global::System.Web.UI.AsyncPostBackTrigger @__ctrl2;
            @__ctrl2 = this.__BuildControl__control4();
            __ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Message panel holding UserMessage. RenderMode Inline makes it render as a span rather
        /// than a div, so it adds no block break around the message. UpdateMode is left at its
        /// default of Always, so this panel refreshes on every async postback of the page as well
        /// as on the timer's Tick.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel __BuildControlMessageBoxUpdatePanel()
        {
            global::System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new global::System.Web.UI.UpdatePanel();
            this.MessageBoxUpdatePanel = @__ctrl;
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            @__ctrl.ID = "MessageBoxUpdatePanel";
            @__ctrl.RenderMode = global::System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control3(@__ctrl.Triggers);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::GarbeLix.Moderator.EmailFilterControl __BuildControlEmailFilter()
        {
            global::GarbeLix.Moderator.EmailFilterControl @__ctrl;
            // The filter has markup only (emailfilter.ascx over 006's EmailFilterControl): ASP.NET
            // compiles it at run time, so it is loaded by its path.
            @__ctrl = (global::GarbeLix.Moderator.EmailFilterControl)this.LoadControl("~/emailfilter.ascx");
            // The loaded control is stored in EmailFilter before its UpdateFilter event is wired
            // to EmailFilter_UpdateFilter. The cast above throws InvalidCastException if the
            // control at that path does not derive from EmailFilterControl.
            this.EmailFilter = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "EmailFilter";
            @__ctrl.UpdateFilter -= new global::System.EventHandler(this.EmailFilter_UpdateFilter);
            @__ctrl.UpdateFilter += new global::System.EventHandler(this.EmailFilter_UpdateFilter);
            return @__ctrl;
        }

        /// <summary>
        /// Toolbar button that deletes several rows at once. OnClientClick runs checkMultiDelete
        /// from the script that __Render__control1 writes. A false return cancels the postback, so
        /// DeleteBtn_Click runs only when at least one chkSelect box is ticked, none of the ticked
        /// rows is flagged nodelete, and the user confirms. theForm is the page-level form variable
        /// that ASP.NET's postback script declares.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::GarbeLix.Moderator.Controls.MELSALIAImageButton __BuildControlDeleteBtn()
        {
            global::GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl;
            @__ctrl = new global::GarbeLix.Moderator.Controls.MELSALIAImageButton();
            this.DeleteBtn = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The page's StyleSheetTheme skin is applied before the explicit settings below, so
            // those settings override anything the skin sets for the same properties.
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "DeleteBtn";
            @__ctrl.ImageUrl = "~/images/btn_delete.gif";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(62D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(21D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.OnClientClick = "return checkMultiDelete(theForm,\'chkSelect\');";
            @__ctrl.AlternateText = "Delete";
            @__ctrl.CssClass = "button";
            // The resource value overwrites the literal "Delete" set two lines up.
            // Convert.ToString turns a null lookup result into an empty string, so the literal
            // does not act as a fallback.
            @__ctrl.AlternateText = System.Convert.ToString(base.GetLocalResourceObject("DeleteBtnResource1.AlternateText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("DeleteBtnResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click -= new global::System.Web.UI.ImageClickEventHandler(this.DeleteBtn_Click);
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.DeleteBtn_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Counterpart of the delete button, 85 by 21 pixels. checkMultiResubmit must return true
        /// before the postback reaches ResubmitBtn_Click. As above, the resource strings replace
        /// the literal tooltip and alternate text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::GarbeLix.Moderator.Controls.MELSALIAImageButton __BuildControlResubmitBtn()
        {
            global::GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl;
            @__ctrl = new global::GarbeLix.Moderator.Controls.MELSALIAImageButton();
            this.ResubmitBtn = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "ResubmitBtn";
            @__ctrl.ImageUrl = "~/images/btn_resubmit.gif";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(85D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(21D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.OnClientClick = "return checkMultiResubmit(theForm,\'chkSelect\');";
            @__ctrl.AlternateText = "Resubmit";
            @__ctrl.CssClass = "button";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("ResubmitBtnResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AlternateText = System.Convert.ToString(base.GetLocalResourceObject("ResubmitBtnResource1.AlternateText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click -= new global::System.Web.UI.ImageClickEventHandler(this.ResubmitBtn_Click);
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.ResubmitBtn_Click);
            return @__ctrl;
        }

        /// <summary>
        /// First filter option. Its literal value "q" and text are replaced by the
        /// ListItemResource1 entries, so FilterDropDown_SelectedIndexChanged sees whatever value
        /// the resource holds, not necessarily "q".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control8()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "q";
            @__ctrl.Text = "Show Blocked E-mails";
            @__ctrl.Value = System.Convert.ToString(base.GetLocalResourceObject("ListItemResource1.Value"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("ListItemResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Second filter option, built the same way from ListItemResource2. Text is assigned before
        /// Value here; the order changes nothing because both are plain assignments.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control9()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "a";
            @__ctrl.Text = "Show All E-mails";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("ListItemResource2.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Value = System.Convert.ToString(base.GetLocalResourceObject("ListItemResource2.Value"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the options in a fixed order: the blocked-mail item at index 0 and the all-mail
        /// item at index 1. With no explicit selection, a DropDownList shows index 0 as selected
        /// when first rendered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(global::System.Web.UI.WebControls.ListItemCollection __ctrl)
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control8();
            __ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control9();
            __ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// AutoPostBack makes the browser post as soon as the selection changes, which raises
        /// FilterDropDown_SelectedIndexChanged on the server. The list sits inside UpdatePanel2,
        /// whose children act as triggers, so that post is asynchronous and refreshes UpdatePanel2.
        /// The render script also looks this list up by its ClientID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControlFilterDropDown()
        {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.FilterDropDown = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "FilterDropDown";
            @__ctrl.AutoPostBack = true;
            this.__BuildControl__control7(@__ctrl.Items);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("FilterDropDownResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.SelectedIndexChanged -= new global::System.EventHandler(this.FilterDropDown_SelectedIndexChanged);
            @__ctrl.SelectedIndexChanged += new global::System.EventHandler(this.FilterDropDown_SelectedIndexChanged);
            return @__ctrl;
        }

        /// <summary>
        /// Navigator child created by its class and stored in NavigatorControl. No events are wired
        /// to it here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.navigator_ascx __BuildControlNavigatorControl()
        {
            global::ASP.navigator_ascx @__ctrl;
            @__ctrl = new global::ASP.navigator_ascx();
            this.NavigatorControl = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "NavigatorControl";
            return @__ctrl;
        }

        /// <summary>
        /// Progress template: one div with class wait20, shown while an async postback is pending.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    <div class=\"wait20\"></div>\r\n                                "));
        }

        /// <summary>
        /// DisplayAfter 0 shows the template at once instead of after the default 500 ms. No
        /// AssociatedUpdatePanelID is set, so it appears during an async postback from any panel on
        /// the page, including the timer's Tick every 10 seconds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdateProgress __BuildControlUpdateProgress2()
        {
            global::System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = new global::System.Web.UI.UpdateProgress();
            this.UpdateProgress2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ProgressTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
            @__ctrl.ID = "UpdateProgress2";
            @__ctrl.DisplayAfter = 0;
            return @__ctrl;
        }

        /// <summary>
        /// Hides the pager row of the grid whose PagerSettings is passed in, so that grid draws no
        /// built-in page links.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control11(global::System.Web.UI.WebControls.PagerSettings __ctrl)
        {
            __ctrl.Visible = false;
        }

        /// <summary>
        /// Per-row selection box. Its server ID chkSelect is the name the toolbar scripts and the
        /// select-all box pass when they collect boxes. In every grid row, the row's naming
        /// container makes the rendered id unique while the server ID stays chkSelect. The onclick
        /// script is added as a raw attribute and calls HighlightRowLocal, which forwards to
        /// HighlightRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControl__control16()
        {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "chkSelect";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:HighlightRowLocal(this);");
            @__ctrl.CssClass = "regular";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("chkSelectResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("chkSelectResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Wraps chkSelect in a Panel, which renders as a div. countSelected in the render script
        /// walks up from each ticked box to the nearest DIV and reads that element's class. Keep no
        /// other div between the box and this panel, or the row flags are read from the wrong
        /// element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControl__control15()
        {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "pnlCheckbox";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n                                    "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl2;
            @__ctrl2 = this.__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("pnlCheckboxResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.GroupingText = System.Convert.ToString(base.GetLocalResourceObject("pnlCheckboxResource1.GroupingText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Item template of the first column: the check box panel between whitespace literals. It
        /// runs once for each row the grid creates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control14(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Header select-all box. It is a plain HTML input whose onclick calls SelectAllCheckBoxes
        /// with the chkSelect name. The type attribute is set explicitly so the tag renders as a
        /// checkbox. No server event is wired to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControl__control18()
        {
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "chkAll";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "SelectAllCheckBoxes(this,\'chkSelect\');");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            return @__ctrl;
        }

        /// <summary>
        /// Header template of the first column: the chkAll box between whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control17(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl2;
            @__ctrl2 = this.__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// First grid column. CompiledBindableTemplateBuilder gets null as its extract method, so
        /// the item template supplies no values for two-way binding. The footer, accessible header
        /// and header texts all come from TemplateFieldResource1. The same null-extract pattern is
        /// used for every item template below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control13()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14), null);
            @__ctrl.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control17));
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource1.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource1.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource1.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Per-row zoom link. Its Command event goes to lnkZoom_Command. No CommandName or
        /// CommandArgument is set when the link is created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControl__control21()
        {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lnkZoom";
            @__ctrl.CssClass = "zoom";
            @__ctrl.ToolTip = "View properties";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lnkZoomResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lnkZoomResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Command -= new global::System.Web.UI.WebControls.CommandEventHandler(this.lnkZoom_Command);
            @__ctrl.Command += new global::System.Web.UI.WebControls.CommandEventHandler(this.lnkZoom_Command);
            return @__ctrl;
        }

        /// <summary>
        /// Item template of the second column: the zoom link between whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control20(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.__BuildControl__control21();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Second column, holding the zoom link, with its texts from TemplateFieldResource2. It has
        /// no SortExpression, so its header is not a sort link.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control19()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control20), null);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource2.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource2.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource2.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Per-row resubmit link. The literal tooltip is replaced by the resource value.
        /// confirmResubmit from the render script must return true, or the click is cancelled
        /// before lnkResubmit_Command runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControl__control24()
        {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lnkResubmit";
            @__ctrl.CssClass = "resubmit";
            @__ctrl.ToolTip = "Re-submit e-mail";
            @__ctrl.OnClientClick = "return confirmResubmit()";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lnkResubmitResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lnkResubmitResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Command -= new global::System.Web.UI.WebControls.CommandEventHandler(this.lnkResubmit_Command);
            @__ctrl.Command += new global::System.Web.UI.WebControls.CommandEventHandler(this.lnkResubmit_Command);
            return @__ctrl;
        }

        /// <summary>
        /// Panel with class resubmitghost and a tooltip about missing rights. It starts with
        /// Visible false and an invisible panel renders nothing, so a row shows only lnkResubmit
        /// unless Visible is switched on later.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControl__control25()
        {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "pnlResubmitGhost";
            @__ctrl.CssClass = "resubmitghost";
            @__ctrl.ToolTip = "Not enough rights to re-submit e-mail";
            @__ctrl.Visible = false;
            @__ctrl.GroupingText = System.Convert.ToString(base.GetLocalResourceObject("pnlResubmitGhostResource1.GroupingText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("pnlResubmitGhostResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Cell template of the third column: the resubmit link followed by its hidden panel, in
        /// that order, separated by whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control23(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.__BuildControl__control24();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    "));
            global::System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = this.__BuildControl__control25();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Third column, holding the resubmit link and panel. Its texts come from
        /// TemplateFieldResource3, and it has no sort expression.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control22()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control23), null);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource3.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource3.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource3.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Per-row delete link. confirmDelete must return true before lnkDelete_Command runs. The
        /// resource tooltip replaces the literal one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControl__control28()
        {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lnkDelete";
            @__ctrl.CssClass = "recycle";
            @__ctrl.ToolTip = "Delete e-mail";
            @__ctrl.OnClientClick = "return confirmDelete()";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lnkDeleteResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lnkDeleteResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Command -= new global::System.Web.UI.WebControls.CommandEventHandler(this.lnkDelete_Command);
            @__ctrl.Command += new global::System.Web.UI.WebControls.CommandEventHandler(this.lnkDelete_Command);
            return @__ctrl;
        }

        /// <summary>
        /// Panel with class deleteghost, hidden at creation in the same way as pnlResubmitGhost.
        /// Until Visible is set true, a row shows only lnkDelete.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControl__control29()
        {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "pnlDeleteGhost";
            @__ctrl.CssClass = "deleteghost";
            @__ctrl.ToolTip = "Not enough rights to delete e-mail";
            @__ctrl.Visible = false;
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("pnlDeleteGhostResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.GroupingText = System.Convert.ToString(base.GetLocalResourceObject("pnlDeleteGhostResource1.GroupingText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Cell template of the fourth column: the delete link and then its hidden panel.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control27(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.__BuildControl__control28();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = this.__BuildControl__control29();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Fourth column, holding the delete link and panel. Its texts come from
        /// TemplateFieldResource4, and it has no sort expression.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control26()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control27), null);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource4.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource4.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource4.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Panel for the action column. It has a resource tooltip and grouping text and holds no
        /// children when created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControl__control32()
        {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "pnlEMLAction";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("pnlEMLActionResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.GroupingText = System.Convert.ToString(base.GetLocalResourceObject("pnlEMLActionResource1.GroupingText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// No whitespace literals are added, so this panel is the only child, at Controls[0] of
        /// each cell's template container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control31(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.__BuildControl__control32();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
        }

        /// <summary>
        /// Header cell of the action column gets the center class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control33(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "center";
        }

        /// <summary>
        /// Data cells of the action column get the same center class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control34(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "center";
        }

        /// <summary>
        /// Action column, sortable by EMLAction. The literal header "Action" is overwritten by the
        /// TemplateFieldResource5 header text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control30()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control31), null);
            @__ctrl.HeaderText = "Action";
            @__ctrl.SortExpression = "EMLAction";
            this.__BuildControl__control33(@__ctrl.HeaderStyle);
            this.__BuildControl__control34(@__ctrl.ItemStyle);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource5.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource5.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource5.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Date/time label for each row, with its initial text and tooltip taken from resources.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control37()
        {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lblJobTime";
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblJobTimeResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lblJobTimeResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// As in the action column, the label is the only child of the cell's template container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control36(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControl__control37();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
        }

        /// <summary>
        /// Header cell of the date/time column gets the nowrap class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control38(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "nowrap";
        }

        /// <summary>
        /// Data cells get the nowrap class and also Wrap false, which asks the table cell itself
        /// not to wrap its text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control39(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "nowrap";
            __ctrl.Wrap = false;
        }

        /// <summary>
        /// Date/time column, sortable by JobTime. The literal header "Date/Time" is replaced by the
        /// TemplateFieldResource6 text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control35()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control36), null);
            @__ctrl.HeaderText = "Date/Time";
            @__ctrl.SortExpression = "JobTime";
            this.__BuildControl__control38(@__ctrl.HeaderStyle);
            this.__BuildControl__control39(@__ctrl.ItemStyle);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource6.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource6.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource6.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Label for each row's SCL value, with its initial text and tooltip taken from resources.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control42()
        {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lblSCL";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lblSCLResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblSCLResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// The SCL label is the only child of the cell's template container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control41(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControl__control42();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
        }

        /// <summary>
        /// Header cell of the SCL column gets the center class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control43(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "center";
        }

        /// <summary>
        /// Data cells of the SCL column get the same center class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control44(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "center";
        }

        /// <summary>
        /// SCL column. Its sort expression is SCLNew, which differs from the header text "SCL", so
        /// sorting passes SCLNew to the grid's sort handling.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control40()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control41), null);
            @__ctrl.HeaderText = "SCL";
            @__ctrl.SortExpression = "SCLNew";
            this.__BuildControl__control43(@__ctrl.HeaderStyle);
            this.__BuildControl__control44(@__ctrl.ItemStyle);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource7.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource7.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource7.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Subject link for each row. No NavigateUrl is set here, and a HyperLink without one
        /// renders as an anchor without an href.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HyperLink __BuildControl__control47()
        {
            global::System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HyperLink();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lnkSubjectHdr";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lnkSubjectHdrResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lnkSubjectHdrResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// The subject link is the only child of the cell's template container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control46(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.WebControls.HyperLink @__ctrl2;
            @__ctrl2 = this.__BuildControl__control47();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
        }

        /// <summary>
        /// Subject column, sortable by SubjectHdr. It has no header or item style, so it inherits
        /// the grid's styles.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control45()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control46), null);
            @__ctrl.HeaderText = "Subject";
            @__ctrl.SortExpression = "SubjectHdr";
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource8.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource8.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource8.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Label for each row's sender, with its initial text and tooltip taken from resources.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control50()
        {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lblFromHdr";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lblFromHdrResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblFromHdrResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Cell template of the From column: the label between whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control49(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControl__control50();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Only the data cells of the From column are kept from wrapping; the header is left
        /// unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control51(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Wrap = false;
        }

        /// <summary>
        /// From column, sortable by FromHdr, with its texts from TemplateFieldResource9.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control48()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control49), null);
            @__ctrl.HeaderText = "From";
            @__ctrl.SortExpression = "FromHdr";
            this.__BuildControl__control51(@__ctrl.ItemStyle);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource9.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource9.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource9.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Label for each row's recipient, built the same way as the sender label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control54()
        {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(Page);
            @__ctrl.ID = "lblToHdr";
            @__ctrl.ToolTip = System.Convert.ToString(base.GetLocalResourceObject("lblToHdrResource1.ToolTip"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(base.GetLocalResourceObject("lblToHdrResource1.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Cell template of the To column: the recipient label between whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control53(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.__BuildControl__control54();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        }

        /// <summary>
        /// Data cells of the To column do not wrap.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control55(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.Wrap = false;
        }

        /// <summary>
        /// To column, sortable by ToHdr, with its texts from TemplateFieldResource10.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control52()
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control53), null);
            @__ctrl.HeaderText = "To";
            @__ctrl.SortExpression = "ToHdr";
            this.__BuildControl__control55(@__ctrl.ItemStyle);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource10.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AccessibleHeaderText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource10.AccessibleHeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.FooterText = System.Convert.ToString(base.GetLocalResourceObject("TemplateFieldResource10.FooterText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the ten columns in display order: selection box, zoom, resubmit, delete, action,
        /// date/time, SCL, subject, from, to. Moving a line here moves the matching column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(global::System.Web.UI.WebControls.DataControlFieldCollection __ctrl)
        {
            global::System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control13();
            __ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.__BuildControl__control19();
            __ctrl.Add(@__ctrl3);
            global::System.Web.UI.WebControls.TemplateField @__ctrl4;
            @__ctrl4 = this.__BuildControl__control22();
            __ctrl.Add(@__ctrl4);
            global::System.Web.UI.WebControls.TemplateField @__ctrl5;
            @__ctrl5 = this.__BuildControl__control26();
            __ctrl.Add(@__ctrl5);
            global::System.Web.UI.WebControls.TemplateField @__ctrl6;
            @__ctrl6 = this.__BuildControl__control30();
            __ctrl.Add(@__ctrl6);
            global::System.Web.UI.WebControls.TemplateField @__ctrl7;
            @__ctrl7 = this.__BuildControl__control35();
            __ctrl.Add(@__ctrl7);
            global::System.Web.UI.WebControls.TemplateField @__ctrl8;
            @__ctrl8 = this.__BuildControl__control40();
            __ctrl.Add(@__ctrl8);
            global::System.Web.UI.WebControls.TemplateField @__ctrl9;
            @__ctrl9 = this.__BuildControl__control45();
            __ctrl.Add(@__ctrl9);
            global::System.Web.UI.WebControls.TemplateField @__ctrl10;
            @__ctrl10 = this.__BuildControl__control48();
            __ctrl.Add(@__ctrl10);
            global::System.Web.UI.WebControls.TemplateField @__ctrl11;
            @__ctrl11 = this.__BuildControl__control52();
            __ctrl.Add(@__ctrl11);
        }

        /// <summary>
        /// Sets the header class on the TableItemStyle passed in.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control56(global::System.Web.UI.WebControls.TableItemStyle __ctrl)
        {
            __ctrl.CssClass = "header";
        }

        /// <summary>
        /// Content template of UpdatePanel2. It builds a one-row toolbar table with five cells:
        /// delete button, resubmit button, filter list, navigator and progress indicator. The grid
        /// from __BuildControldg follows the table. The table markup is split across the literal
        /// strings, so a change to the layout must keep the opening and closing tags matched across
        /// them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <table class=\"toolbar\">\r\n                    <tr>\r\n                        <td>"));
            global::GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl2;
            @__ctrl2 = this.__BuildControlDeleteBtn();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td>"));
            global::GarbeLix.Moderator.Controls.MELSALIAImageButton @__ctrl3;
            @__ctrl3 = this.__BuildControlResubmitBtn();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td>\r\n                            "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl4;
            @__ctrl4 = this.__BuildControlFilterDropDown();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td>"));
            global::ASP.navigator_ascx @__ctrl5;
            @__ctrl5 = this.__BuildControlNavigatorControl();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td>\r\n                            "));
            global::System.Web.UI.UpdateProgress @__ctrl6;
            @__ctrl6 = this.__BuildControlUpdateProgress2();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n                "));
            global::System.Web.UI.WebControls.GridView @__ctrl7;
            @__ctrl7 = this.__BuildControldg();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
        }

        /// <summary>
        /// Inner panel. With Conditional mode and the default ChildrenAsTriggers of true, postbacks
        /// from the toolbar, the filter list or the grid refresh it. The timer is not its trigger.
        /// As a nested conditional panel, it also refreshes whenever UpdatePanel1 does.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel __BuildControlUpdatePanel2()
        {
            global::System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new global::System.Web.UI.UpdatePanel();
            this.UpdatePanel2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            @__ctrl.ID = "UpdatePanel2";
            @__ctrl.UpdateMode = global::System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return @__ctrl;
        }

        /// <summary>
        /// Content template of UpdatePanel1: the e-mail filter control followed by UpdatePanel2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::GarbeLix.Moderator.EmailFilterControl @__ctrl2;
            @__ctrl2 = this.__BuildControlEmailFilter();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.UpdatePanel @__ctrl3;
            @__ctrl3 = this.__BuildControlUpdatePanel2();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
        }

        /// <summary>
        /// Outer panel in Conditional mode, with ChildrenAsTriggers false and no triggers declared.
        /// Postbacks from its own children do not refresh it, so it changes in the browser only
        /// after a full postback or an explicit Update() call on the server. Changes to
        /// EmailFilter's output need such a call to appear. UpdatePanel2 keeps its own triggers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel __BuildControlUpdatePanel1()
        {
            global::System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new global::System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control5));
            @__ctrl.ID = "UpdatePanel1";
            @__ctrl.ChildrenAsTriggers = false;
            @__ctrl.UpdateMode = global::System.Web.UI.UpdatePanelUpdateMode.Conditional;
            return @__ctrl;
        }

        /// <summary>
        /// Root builder. The timer, the message panel and the outer panel are added in that order,
        /// which makes them Controls[0], [1] and [2] of this control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.emailgrid_ascx __ctrl)
        {
            global::System.Web.UI.Timer @__ctrl2;
            @__ctrl2 = this.__BuildControlNewDataTimer();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.UpdatePanel @__ctrl3;
            @__ctrl3 = this.__BuildControlMessageBoxUpdatePanel();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.UpdatePanel @__ctrl4;
            @__ctrl4 = this.__BuildControlUpdatePanel1();
            @__parser.AddParsedSubObject(@__ctrl4);
            // After this call, rendering this control invokes __Render__control1 instead of
            // rendering the children in sequence, so a child appears only where the delegate
            // renders it.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// Writes the script block and then the children. Each message is looked up in the local
        /// resources and placed between single quotes in the script. These lookups call ToString
        /// directly, so a lookup that returns null throws NullReferenceException here, where the
        /// builders' Convert.ToString would give an empty string.
        /// </summary>
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
        {
            // getCheckBoxes, HighlightRow and __isIE are used by the functions below but not
            // defined in this block. They must exist in the page's script scope, for example from
            // datagrid.js loaded first, before any of these functions runs.
            __w.Write("\r\n\r\n<script type=\"text/javascript\" src=\"scripts/datagrid.js\"></script>\r\n" +
                    "<script type=\"text/javascript\">\r\n<!--\r\n    var multiselect, singleselect;\r\n    fun" +
                    "ction DeleteAdministrators() { return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.DeleteAdmins").ToString());
            __w.Write("\');\r\n    }\r\n    $(function () {\r\n        var popupMsg = \'");
            // AlertMessage is placed into a single-quoted script string. When the document is
            // ready, the jQuery handler shows it once if it is non-empty. For example, an empty
            // AlertMessage gives popupMsg = '', which is falsy, so no alert appears.
            __w.Write(this.AlertMessage);
            __w.Write("\';\r\n        if (popupMsg) alert(popupMsg);\r\n    });\r\n    function showDeleteWa" +
                    "rning() {\r\n        return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.DeleteWarning").ToString());
            __w.Write("\');\r\n    }\r\n    function showResubmitWarning() {\r\n        return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.ResubmitWarning").ToString());
            __w.Write("\');\r\n    }\r\n    function confirmDelete() {\r\n        return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.ConfirmDelete").ToString());
            __w.Write("\');\r\n    }\r\n    function confirmResubmit() {\r\n        return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.ConfirmResubmit").ToString());
            // The ticked rows are counted by the class of the panel around their check box
            // (GridViewRowDataBound: nodelete, noresubmit, ..._accepted).
            __w.Write("\');\r\n    }\r\n    function HighlightRowLocal(chk) {\r\n        HighlightRow(chk);\r\n    }\r\n" +
                    "    function countSelected(form, name) {\r\n        var c = { all: 0, nodelete: 0, noresubmit: 0, accepted: 0 };\r\n" +
                    "        var boxes = getCheckBoxes(form, name);\r\n        for (var i = 0; i < boxes.length; i++) {\r\n" +
                    "            if (!boxes[i].checked) continue;\r\n            var p = boxes[i].parentNode;\r\n" +
                    "            while (p && p.tagName != \'DIV\') p = p.parentNode;\r\n" +
                    "            var cls = \'_\' + (p ? p.className : \'\') + \'_\';\r\n            c.all++;\r\n" +
                    "            if (cls.indexOf(\'_nodelete_\') >= 0) c.nodelete++;\r\n" +
                    "            if (cls.indexOf(\'_noresubmit_\') >= 0) c.noresubmit++;\r\n" +
                    "            if (cls.indexOf(\'_accepted_\') >= 0) c.accepted++;\r\n        }\r\n        return c;\r\n    }\r\n" +
                    "    function checkMultiDelete(form, name) {\r\n        var c = countSelected(form, name);\r\n" +
                    "        var count_nodelete = c.nodelete, count_accepted = c.accepted;\r\n        if (c.all == 0) {\r\n" +
                    "            alert(\'");
            // Worked case for checkMultiDelete: three ticked boxes whose panels have the classes
            // "", "accepted" and "nodelete_accepted" give all 3, nodelete 1 and accepted 2.
            // Because nodelete is above 0, the NoDeletePermission alert shows and false stops the
            // postback. With no box ticked, the SelectEmails alert comes first.
            __w.Write(this.GetLocalResourceObject("msg.SelectEmails").ToString());
            __w.Write("\');\r\n            return false;\r\n        }\r\n        else if (count_nodelete > 0" +
                    ") {\r\n            alert(\'");
            __w.Write(this.GetLocalResourceObject("msg.NoDeletePermission").ToString());
            __w.Write("\');\r\n            return false;\r\n        }\r\n        /*else if (count_accepted >" +
                    " 0) {\r\n            return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.DeleteWarningMulti").ToString());
            __w.Write("\');\r\n        }*/\r\n        else {\r\n            return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.ConfirmMultiDelete").ToString());
            __w.Write("\');\r\n        }\r\n    }\r\n    function checkMultiResubmit(form, name) {\r\n" +
                    "        var c = countSelected(form, name);\r\n        var count_noresubmit = c.noresubmit, count_accepted = c.accepted;\r\n" +
                    "        if (c.all == 0) {\r\n            alert(\'");
            // checkMultiResubmit checks in this order: nothing ticked, then any noresubmit row,
            // then any accepted row, then a plain confirm. For example, two ticked boxes with
            // classes "accepted" and "" give noresubmit 0 and accepted 1, so the
            // ResubmitWarningMulti confirm decides.
            __w.Write(this.GetLocalResourceObject("msg.SelectEmails").ToString());
            __w.Write("\');\r\n            return false;\r\n        }\r\n        else if (count_noresubmit >" +
                    " 0) {\r\n            alert(\'");
            __w.Write(this.GetLocalResourceObject("msg.NoResubmitPermission").ToString());
            __w.Write("\');\r\n            return false;\r\n        }\r\n        else if (count_accepted >" +
                    " 0) {\r\n            return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.ResubmitWarningMulti").ToString());
            __w.Write("\');\r\n        }\r\n        else {\r\n            return confirm(\'");
            __w.Write(this.GetLocalResourceObject("msg.ConfirmMultiResubmit").ToString());
            __w.Write("\');\r\n        }\r\n    }\r\n    function hideCombo() {\r\n        if (__isIE && do" +
                    "cument.getElementById(\"");
            // ClientID includes the prefixes of the enclosing naming containers, so the script
            // finds the list by the id it actually renders with. Both functions act only when
            // __isIE is truthy and the element exists. Setting visibility rather than display
            // keeps the list's space in the layout.
            __w.Write(this.FilterDropDown.ClientID);
            __w.Write("\"))\r\n            document.getElementById(\"");
            __w.Write(this.FilterDropDown.ClientID);
            __w.Write("\").style.visibility = \'hidden\';\r\n    }\r\n    function showCombo() {\r\n        if " +
                    "(__isIE && document.getElementById(\"");
            __w.Write(this.FilterDropDown.ClientID);
            __w.Write("\"))\r\n            document.getElementById(\"");
            __w.Write(this.FilterDropDown.ClientID);
            __w.Write("\").style.visibility = \'visible\';\r\n    }\r\n// -->\r\n</script>\r\n\r\n");
            // Controls[0] is NewDataTimer, [1] is MessageBoxUpdatePanel and [2] is UpdatePanel1,
            // in the order __BuildControlTree added them. Adding or reordering children there
            // shifts these indexes.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\r\n");
            parameterContainer.Controls[1].RenderControl(__w);
            // The div with clear: both ends any floats from the message area before the outer
            // panel starts.
            __w.Write("\r\n\r\n<div style=\"clear: both\"></div>\r\n\r\n");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // No string resource was read, so the pointer sets nothing; the base initialisation
            // runs first and then the control tree is built.
            base.FrameworkInitialize();
            base.SetStringResourcePointer(global::ASP.emailgrid_ascx.__stringResource, 0);
            // Building the tree here assigns the child fields, such as FilterDropDown, that the
            // render delegate later reads for ClientID. Rendering before this call would find
            // those fields null.
            this.__BuildControlTree(this);
        }
    }
}
