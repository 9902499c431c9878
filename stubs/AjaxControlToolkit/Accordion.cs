// Stand-in for AjaxControlToolkit's Accordion and AccordionPane (the toolkit is not served here).
// Every pane is shown open, its header above its content, with the accordion's CSS classes; the
// transition settings are kept but there is nothing to animate.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class Accordion : WebControl
    {
        AccordionPaneCollection panes;

        /// <summary>
        /// Stored only: nothing collapses in this stub, whereas the toolkit uses it to keep one
        /// pane open.
        /// </summary>
        public bool RequireOpenedPane { get; set; }
        public string HeaderCssClass { get; set; }
        public string HeaderSelectedCssClass { get; set; }
        public string ContentCssClass { get; set; }
        public bool FadeTransitions { get; set; }
        public int FramesPerSecond { get; set; }
        public int TransitionDuration { get; set; }

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
        public AccordionPaneCollection Panes => panes ?? (panes = new AccordionPaneCollection(this));

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;
    }

    public class AccordionPaneCollection : Collection<AccordionPane>
    {
        readonly Accordion owner;

        internal AccordionPaneCollection(Accordion owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, AccordionPane item)
        {
            base.InsertItem(index, item);
            owner.Controls.Add(item);
        }
    }

    public class AccordionPane : WebControl
    {
        readonly Control header = new Control(), content = new Control();

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate Header { get; set; }

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate Content { get; set; }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            Controls.Add(header);
            Controls.Add(content);
            if (Header != null)
                Header.InstantiateIn(header);
            if (Content != null)
                Content.InstantiateIn(content);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Accordion accordion = (Accordion)Parent;
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // Every header gets HeaderCssClass in this stub; the toolkit gives the selected pane's
            // header HeaderSelectedCssClass.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, accordion.HeaderCssClass ?? "");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            header.RenderControl(writer);
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Class, accordion.ContentCssClass ?? "");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            content.RenderControl(writer);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
    }
}
