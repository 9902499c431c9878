// Stand-in for AjaxControlToolkit's TabContainer and TabPanel (the toolkit is not served here).
// The container renders a row of tab headers and its visible panels, the first one shown; a
// click on a header shows that panel by a line of inline script, without a postback.
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(typeof(TabPanel))]
    public class TabContainer : WebControl
    {
        const string ShowTab = "var h=this.parentNode.children,b=this.parentNode.nextSibling.children;" +
            "for(var i=0;i<h.length;i++){h[i].className=h[i]==this?'ajax__tab_active':'';b[i].style.display=h[i]==this?'':'none';}return false;";

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        protected override void AddParsedSubObject(object obj)
        {
            // Other children are dropped without a word; the toolkit's TabContainer throws for any
            // child that is not a TabPanel or literal text.
            if (obj is TabPanel)
                Controls.Add((TabPanel)obj);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            TabPanel[] tabs = Controls.OfType<TabPanel>().Where(t => t.Visible).ToArray();
            writer.Write("<div class=\"ajax__tab_header\">");
            for (int i = 0; i < tabs.Length; i++)
                writer.Write("<a href=\"#\" class=\"{0}\" title=\"{1}\" onclick=\"{2}\">{3}</a>", i == 0 ? "ajax__tab_active" : "",
                    HttpUtility.HtmlAttributeEncode(tabs[i].ToolTip), ShowTab, HttpUtility.HtmlEncode(tabs[i].HeaderText));
            writer.Write("</div><div class=\"ajax__tab_body\">");
            for (int i = 0; i < tabs.Length; i++)
            {
                // The first visible panel is always the one shown, where the toolkit's container
                // shows the one its ActiveTabIndex names.
                tabs[i].Shown = i == 0;
                tabs[i].RenderControl(writer);
            }
            writer.Write("</div>");
        }
    }

    public class TabPanel : WebControl
    {
        internal bool Shown;

        public string HeaderText { get; set; }

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate { get; set; }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            if (ContentTemplate != null)
                ContentTemplate.InstantiateIn(this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (!Shown)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}
