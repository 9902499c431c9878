/*
 * Records one keyword match of a rule: the header it was found in, the expression and the source
 * text, any of which may be null. Instances are built only inside the assembly, by
 * KRule.LoadMatches, and cannot be changed through the public properties.
 */
using System;

namespace GarbeLix.Data.Email
{
    /// <summary>
    /// Contains information about a keyword match.
    /// </summary>
    public class KMatch
    {
        #region Instance variables
        internal string _Header;
        internal string _Expression;
        internal string _Source;
        #endregion Instance variables

        #region Public properties.
        public string Header {get { return _Header;}}
        public string Expression {get { return _Expression;}}
        public string Source {get { return _Source;}}
        #endregion Public properties.

        #region Internal methods.
        internal KMatch(string header, string expression, string source)
        {
            _Header = header;
            _Expression = expression;
            _Source = source;
        }

        /// <summary>
        /// Null members print as empty text.
        /// </summary>
        public override string ToString()
        {
            return String.Format("KMatch: Header={0}, Expression={1}, Source={2}",Header,Expression,Source);
        }
        #endregion Internal methods.
    }
}
