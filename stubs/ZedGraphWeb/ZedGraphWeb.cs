// Stand-in for ZedGraph.Web's ZedGraphWeb control, which is not served here. It holds only the
// members the general report uses. While the page renders it makes a master pane holding one
// graph pane of the control's size, raises RenderGraph for the page to fill it, draws it with
// ZedGraph into a bitmap and writes an <img> whose src is that picture as a data: URI (PNG), so
// no image file is written. A handler that hides the control leaves nothing rendered.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.UI;

namespace ZedGraph.Web
{
    public delegate void ZedGraphWebControlEventHandler(ZedGraphWeb webObject, Graphics g, MasterPane pane);

    public class ZedGraphWeb : Control
    {
        public int Width { get; set; } = 400;

        public int Height { get; set; } = 250;

        /// <summary>Kept for the page to set; the picture goes inline, so no folder is used.</summary>
        public string RenderedImagePath { get; set; }

        public event ZedGraphWebControlEventHandler RenderGraph;

        protected override void Render(HtmlTextWriter writer)
        {
            RectangleF rect = new RectangleF(0, 0, Width, Height);
            MasterPane master = new MasterPane(string.Empty, rect);
            master.Margin.All = 0;
            master.Border.IsVisible = false;
            master.Add(new GraphPane(rect, string.Empty, string.Empty, string.Empty));
            using (Bitmap bitmap = new Bitmap(Width, Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (MemoryStream png = new MemoryStream())
            {
                RenderGraph?.Invoke(this, g, master);
                if (!Visible)
                    return;
                master.Draw(g);
                bitmap.Save(png, ImageFormat.Png);
                writer.Write("<img id=\"{0}\" width=\"{1}\" height=\"{2}\" alt=\"\" src=\"data:image/png;base64,{3}\" />",
                    HttpUtility.HtmlAttributeEncode(ClientID), Width, Height, Convert.ToBase64String(png.ToArray()));
            }
        }
    }
}
