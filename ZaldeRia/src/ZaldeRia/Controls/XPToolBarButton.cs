using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZaldeRia.Controls
{
    /// <summary>
    /// Toolbar button with special drawing capabilities.
    /// </summary>    
    public class XPToolBarButton : IDisposable
    {            
        internal XPToolBar m_container=null;

        private EventHandler m_buttonclickhandler;
        private object m_tag=null;                 
        private bool m_separator=false;       
        private bool m_togglebutton=false;
        private bool m_checked=false;
        private bool m_enabled=true;
        private Bitmap m_disabledbuttonimg=null;        
        private Image m_buttonimg=null;
        private string m_text=String.Empty;
        private string m_tooltip=null;
        /// <summary>
        /// Set by the container during layout and read by HitTest.
        /// </summary>
        internal Rectangle m_bounds=Rectangle.Empty;

        #region Consructor

        /// <summary>
        /// Creates a new Separator.
        /// </summary>
        public XPToolBarButton()
        {
            // A separator has no image, so DisabledImage stays null.
            m_separator=true;                   
        }

        /// <summary>
        /// Creates a button with an image.
        /// </summary>
        /// <param name="img">The image on the button.</param>
        public XPToolBarButton(Image img)
        {
           Image=img;         
        }

        /// <summary>
        /// Create a toobar button with a text caption.
        /// </summary>
        /// <param name="img">The image on the button.</param>
        /// <param name="stext">The text caption on the button.</param>
        public XPToolBarButton(Image img,string stext)
        {
            Image=img;
            m_text=stext;
        }

        /// <summary>
        /// Create a toobar button with a text caption and add's a click handler.
        /// </summary>
        /// <param name="img">The image on the button.</param>
        /// <param name="stext">The text caption on the button.</param>
        /// <param name="clickhandler">Called when button is clicked.</param>
        public XPToolBarButton(Image img,string stext,EventHandler clickhandler)
        {
            Image=img;
            m_text=stext;
            m_buttonclickhandler=clickhandler;
        }

        /// <summary>
        /// Create a toobar button with a text caption and add's a click handler.
        /// </summary>
        /// <param name="simageresourcename">The name of the image on the button. The image must be embedded as resource in this assembly; the first resource whose name ends with this name is used.</param>
        /// <param name="stext">The text caption on the button.</param>
        /// <param name="clickhandler">Called when button is clicked.</param>
        public XPToolBarButton(string simageresourcename,string stext,EventHandler clickhandler)
        {
            System.Reflection.Assembly assembly=System.Reflection.Assembly.GetExecutingAssembly();

            foreach(string s in assembly.GetManifestResourceNames())
            {
                // The match is a case-insensitive suffix test, and the first matching manifest
                // name wins. A short name can therefore match a longer resource name.
                if(s.ToLower().EndsWith(simageresourcename.ToLower()))
                {
                    Image=new Bitmap(assembly.GetManifestResourceStream(s));
                    m_text=stext;
                    m_buttonclickhandler=clickhandler;
                    return;
                }
            }
            // Thrown only when no embedded resource ends with the given name. The text and click
            // handler are then never set.
            throw new Exception("Resource not found.");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only text changes ask for new bounds, since the caption affects layout. Checked and
        /// enabled changes just repaint. Without a container this does nothing.
        /// </summary>
        private void UpdateContainer(bool bcalculatebounds)
        {
            if(m_container==null)
            {
                return;
            }

            if(bcalculatebounds)
            {
                m_container.CalculateBounds();
            }

            m_container.Invalidate();
        }

        #endregion

        #region Instance property

        /// <summary>
        /// Specifies the method to notify when a button is clicked.
        /// </summary>
        public EventHandler ButtonClickHandler
        {
            set
            {
                m_buttonclickhandler=value;
            }
        }

        internal void OnClickHandler( )
        {
            if(m_buttonclickhandler==null)
            {
                return;
            }

            // The toggle flips only when a handler is set. It happens before the call so the
            // handler reads the new Checked state.
            if(m_togglebutton)
            {
                Checked=!Checked;
            }

            m_buttonclickhandler(this,new EventArgs());
        }

        /// <summary>
        /// A user-defined object that contains data about the ToolBarButton.
        /// </summary>
        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag=value;
            }
        }

        /// <summary>
        /// Specifies if the ToolBarButton is a separator.
        /// </summary>
        public bool Separator
        {
            get
            {
                return m_separator;
            }
            set
            {
                m_separator=value;
            }
        }        
   

        /// <summary>
        /// Specifies if the ToolBarButton is a togglebutton.
        /// </summary>
        public bool ToggleButton
        {
            get
            {
                return m_togglebutton;
            }
            set
            {
                m_togglebutton=value;
            }
        }

        /// <summary>
        /// Determines whether the ToolBarButton is pressed or not. Toggled on click when ToggleButton is set.
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_checked;
            }
            set
            {
                // Setting the same value returns early, so the toolbar is not repainted for no
                // change.
                if(m_checked==value)
                {
                    return;
                }
                m_checked=value;

                UpdateContainer(false);
            }
        }

        /// <summary>
        /// Determines if the ToolBarButton is enabled. Always false while the ToolBar is disabled.
        /// </summary>
        public bool Enabled
        {
            get
            {
                // A disabled container makes every button report disabled, whatever its own flag
                // holds.
                if(m_container!=null)
                {
                    if(!m_container.Enabled)
                    {
                        return false;
                    }
                }
                return m_enabled;
            }
            set
            {
                if(m_enabled==value)
                {
                    return;
                }
                m_enabled=value;

                UpdateContainer(false);
            }
        }    

        internal Image DisabledImage
        {
            get
            {
                return m_disabledbuttonimg;
            }            
        }

        /// <summary>
        /// Specifies the image of the ToolBarButton.
        /// </summary>
        public Image Image
        {
            get
            {
                return m_buttonimg;
            }
            set
            {
                m_buttonimg=value;

                // Setting a new image replaces the greyed copy, so the old copy is disposed first
                // to release its GDI handle.
                if(m_disabledbuttonimg!=null)
                {
                    m_disabledbuttonimg.Dispose();                    
                }

                m_disabledbuttonimg=null;
                if(m_buttonimg==null)
                {
                    return;
                }

                // The greyed copy is made here and owned by this button; the caller's image is
                // only referenced, never altered or disposed.
                m_disabledbuttonimg=new Bitmap(m_buttonimg);

                Color c;
                int icolor;
                int ialpha;
                // Each pixel becomes grey at its HSL brightness with half its alpha. Opaque pure
                // red (255,0,0) has brightness 0.5, so it becomes grey 127 with alpha 127.
                for(int psy=0; psy < m_disabledbuttonimg.Height;psy++)
                {
                    for(int psx=0; psx < m_disabledbuttonimg.Width;psx++)
                    {
                        c=m_disabledbuttonimg.GetPixel(psx,psy);                           
                        icolor=(int)(c.GetBrightness()*255);
                        ialpha=(int)(c.A*0.5);

                        m_disabledbuttonimg.SetPixel(psx,psy,Color.FromArgb(ialpha,icolor,icolor,icolor));
                    }
                }
            
            }
        }

                
        /// <summary>
        /// Specifies the label of the ToolBarButton.
        /// </summary>
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                if(m_text==value)
                {
                    return;
                }
                m_text=value;

                UpdateContainer(true);
            }
        }

        /// <summary>
        /// Displayes a tootip. If ToolTip isn't set then Text is used.
        /// </summary>
        public string ToolTip
        {
            get
            {
                // Only null falls back to the caption. An empty string is returned as it is and
                // shows no tooltip text.
                if(m_tooltip==null)
                {
                    return m_text;
                }
                return m_tooltip;
            }
            set
            {
                m_tooltip=value;
            }
        }

        #endregion

        internal bool HitTest(Point pnt)
        {
            if(Separator)
            {
                return false;
            }

            // An empty rectangle means the container has not laid this button out yet, so it
            // cannot be hit.
            if(m_bounds==Rectangle.Empty)
            {
                return false;
            }

            if(m_enabled==false)
            {
                return false;
            }

            return m_bounds.Contains(pnt);           
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the greyed copy is released, because it is the one image this class creates for
            // itself.
            if (disposing)
            {
                if (m_disabledbuttonimg!=null)
                {
                    m_disabledbuttonimg.Dispose();              
                }
                m_disabledbuttonimg=null;
            }
        }
        #endregion

    }
}
