/*
 * Holds the summary fields of one archived e-mail behind read-only properties. The internal fields
 * are filled directly by code in the same assembly, such as EmailDetails.LoadFieldsFromReader, and
 * ToString lists them all for logging.
 */
using System;

using wdbnet20;
using log4net;

namespace GarbeLix.Data.Email
{
    /// <summary>
    /// Contains information about an email in the archive table.
    /// </summary>
    public class EmailRecord
    {
        #region Private instance variables
        internal string	_EmailID;
        /// <summary>
        /// These are nullable so a DBNull column can stay null instead of taking a default value;
        /// the two flags have no such state and default to false.
        /// </summary>
        internal DateTime? _JobTime;
        internal int? _SCL;
        internal WDBOpTypes? _EMLAction;
        internal string	_FromHdr;
        internal string	_ToHdr;
        internal string	_SubjectHdr;
        internal bool _CanDelete;
        internal bool _CanResubmit;
        #endregion Private instance variables

        #region Public properties.
        public string EmailID { get { return _EmailID; } }
        public DateTime? JobTime { get { return _JobTime; } }
        public int? SCL { get { return _SCL; } }
        public WDBOpTypes? EMLAction { get { return _EMLAction; } }
        public string FromHdr { get { return _FromHdr; } }
        public string ToHdr { get { return _ToHdr; } }
        public string SubjectHdr { get { return _SubjectHdr; } }
        public bool CanDelete { get { return _CanDelete; } }
        public bool CanResubmit { get { return _CanResubmit; } }

        #endregion Public properties


        #region Public methods.
        /// <summary>
        /// String.Format prints a null nullable value as empty text, so an unset SCL appears as
        /// "SCL=,".
        /// </summary>
        public override string ToString()
        {
            return String.Format("EmailRecord: " +
                                 "EmailID={0}," +
                                 "JobTime={1}," +
                                 "SCL={2}," +
                                 "EMLAction={3}," +
                                 "FromHdr={4}," +
                                 "ToHdr={5}," +
                                 "SubjectHdr={6}," +
                                 "CanDelete={7}," +
                                 "CanResubmit={8}",
                                 EmailID,JobTime,SCL,EMLAction,FromHdr,ToHdr,SubjectHdr,
                                 CanDelete,CanResubmit);
        }
        #endregion Public methods.
    }
}
