/*
 * Holds a COM object and hands it to Marshal.ReleaseComObject when Release or Dispose runs, so a
 * using block can scope the object's lifetime.
 */
using System;

namespace ZaldeRia.Helpers
{
    public class COMObjectRelease : IDisposable
    {
        private object m_comobject = null;
        
        public COMObjectRelease(object comobj)
        {
            m_comobject = comobj;
        }
        public void Release()
        {
            if (m_comobject != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_comobject);
            }
            // Clearing the reference makes later Release or Dispose calls skip the release, so
            // each wrapper releases its object at most once.
            m_comobject = null;
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Release();
        }

        #endregion
    }
}
