/*
 * Wraps an inner exception under a message, and logs both at debug level when the instance is
 * constructed.
 */
using System;
using log4net;

namespace GarbeLix.Data.DataException
{
	/// <summary>
	/// Summary description for EmptyDatabaseException.
	/// </summary>
	public class EmptyDatabaseException : Exception
	{
		/// <summary>
		/// One logger, named after this type, is shared by every instance.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(EmptyDatabaseException));
		
		public EmptyDatabaseException(string message, Exception innerException):base(message, innerException)
		{
			log.DebugFormat("EmptyDatabaseException(message='{0}',innerException=<see_below>)", message);
			log.Debug("innerException is", innerException);
		}
	}
}
