/*
 * Wraps an inner exception under a message, and logs both at debug level as soon as an instance is
 * built, before any throw.
 */
using System;
using log4net;

namespace GarbeLix.Data.DataException
{
	/// <summary>
	/// Summary description for ConnectionException.
	/// </summary>
	public class ConnectionException : Exception
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ConnectionException));
		
		public ConnectionException(string message, Exception innerException):base(message, innerException)
		{
			log.DebugFormat("ConnectionException(message='{0}',innerException=<see_below>)", message);
			// The inner exception goes in log4net's exception argument, so its details are
			// recorded apart from this text.
			log.Debug("innerException is", innerException);
		}
	}
}
