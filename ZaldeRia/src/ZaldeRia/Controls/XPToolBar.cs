/*
 * Lays out, paints and routes clicks for a row of XPToolBarButton objects. Add links each button
 * back to this control, so the button's property setters can call CalculateBounds and Invalidate.
 * CalculateBounds stores each button's rectangle in m_bounds. OnPaint and the buttons' HitTest
 * then read that rectangle.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeRia.Controls
{
    /// <summary>
    /// Toolbar that lays out and draws its XPToolBarButtons in a row and passes clicks to them.
    /// </summary>
    public class XPToolBar : Control, IEnumerable
    {
        private ArrayList m_buttons=new ArrayList();

        public void Add(XPToolBarButton button)
        {
            button.m_container=this;
            m_buttons.Add(button);
            CalculateBounds();
            Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return m_buttons.GetEnumerator();
        }

        internal void CalculateBounds()
        {
            int x=0;
            foreach(XPToolBarButton b in m_buttons)
            {
                // Separators take a fixed 6 px. Other buttons are image width plus 8 px padding
                // plus measured text width; for example, a 16 px image with 30 px text gives 54.
                int w=b.Separator ? 6 : (b.Image==null ? 0 : b.Image.Width)+8+
                    (b.Text.Length==0 ? 0 : TextRenderer.MeasureText(b.Text,Font).Width);
                // Each button spans the control's full height, and x accumulates so buttons sit
                // edge to edge from the left.
                b.m_bounds=new Rectangle(x,0,w,Height);
                x+=w;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            foreach(XPToolBarButton b in m_buttons)
            {
                if(b.Separator)
                {
                    continue;
                }
                Rectangle r=b.m_bounds;
                if(b.Checked)
                {
                    ControlPaint.DrawBorder3D(e.Graphics,r,Border3DStyle.SunkenOuter);
                }
                // Disabled buttons draw the grey, half-transparent copy that the button's Image
                // setter builds.
                Image img=b.Enabled ? b.Image : b.DisabledImage;
                int x=r.X+4;
                if(img!=null)
                {
                    e.Graphics.DrawImage(img,x,r.Y+(r.Height-img.Height)/2);
                    x+=img.Width;
                }
                TextRenderer.DrawText(e.Graphics,b.Text,Font,new Rectangle(x,r.Y,r.Right-x,r.Height),
                    b.Enabled ? ForeColor : SystemColors.GrayText,TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            foreach(XPToolBarButton b in m_buttons)
            {
                // HitTest rejects separators, buttons not yet laid out and disabled buttons. The
                // return stops at the first match, so one click reaches one button.
                if(b.HitTest(e.Location))
                {
                    b.OnClickHandler();
                    return;
                }
            }
        }
    }
}
