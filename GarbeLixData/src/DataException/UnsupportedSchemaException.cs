using System;
using System.Security.Permissions;

using log4net;
using log4net.Config;

namespace GarbeLix.Data.DataException
{
    /// <summary>
    /// This exception is thrown, when a method or propery is invoked, which is
    /// not implemented in the DLL for this particular DB schema.
    /// </summary>
    public class UnsupportedSchemaException : Exception
    {
        #region Private static fields
        private static readonly ILog log = 
            LogManager.GetLogger(typeof(UnsupportedSchemaException));
        #endregion Private static fields

        #region Internal methods.
        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="message">Detailed error message.</param>
        public UnsupportedSchemaException(string message,Exception innerException) 
            : base(message,innerException)
        {
            log.DebugFormat("UnsupportedSchemaException(message='{0}',innerException=<see_below>)",message);
            // This overload logs the exception along with the text, so the stack trace of the
            // inner exception appears in the log.
            log.Debug("innerException is",innerException);
        }
        #endregion Internal methods.
    }

}
