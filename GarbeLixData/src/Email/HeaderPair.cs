/*
 * Pairs one header name with its value. Instances are created only inside the assembly through the
 * internal constructor and are read through properties; ToString formats both for the log.
 */
using System;

namespace GarbeLix.Data.Email
{
    /// <summary>
    /// Contains information about a message header.
    /// </summary>
    public class HeaderPair
    {
        #region Instance variables
        internal string _Header;
        internal string _Value;
        #endregion Instance variables

        #region Public properties.
        public string Header {get { return _Header;}}
        public string Value {get { return _Value;}}
        #endregion Public properties.

        #region Internal methods.
        /// <summary>
        /// Either argument may be null and is stored unchanged.
        /// </summary>
        internal HeaderPair(string header,string value)
        {
            _Header = header;
            _Value = value;
        }

        public override string ToString()
        {
            return String.Format("HeaderPair: Header={0}, Value={1}",Header,Value);
        }
        #endregion Internal methods.
    }
}
