/*
 * Loads the full view of one archived e-mail for one user. A stored procedure returns a details
 * row, whose columns fill both the inherited EmailRecord fields and the fields declared here;
 * further procedures then fill the attachment, header and recipient lists and the nested KReport.
 * DataBind is the entry point: it opens its own connection and a RepeatableRead transaction, and
 * every helper runs its command on that same connection and transaction. Each reader is closed
 * before the next command starts. Recipients and the keyword report are loaded only when the
 * user's Rights value has bit 8192 set; otherwise they stay empty.
 */
using System;
using System.Data;
using System.Collections.Generic;

using wdbnet20;
using log4net;

namespace GarbeLix.Data.Email
{
    /// <summary>
    /// Contains detailed information about an email. This class is a super set of
    /// the EmailRecord class.
    /// </summary>
    public class EmailDetails : EmailRecord
    {
        /// <summary>The actions that leave an e-mail blocked, as WDBOpTypes values.</summary>
        public enum Actions
        {
            /// <summary>
            /// Each member takes the integer value of its WDBOpTypes counterpart, so an EMLAction
            /// value cast to int can be compared directly with a member cast to int: WDBrejectMail
            /// is Reject, WDBdelMail is Discard and WDBmoveMail is Quarantine.
            /// </summary>
            Reject = (int)WDBOpTypes.WDBrejectMail,
            Discard = (int)WDBOpTypes.WDBdelMail,
            Quarantine = (int)WDBOpTypes.WDBmoveMail
        }

        #region Private static fields.
        private static readonly ILog log = LogManager.GetLogger(typeof(EmailDetails));
        /// <summary>
        /// Names of the stored procedures run by DataBind and its helpers, each sent with
        /// CommandType.StoredProcedure; the keyword report procedures are named inside KReport and
        /// KRule instead.
        /// </summary>
        private static readonly string GetEmailDetailsProc = "dbo._GetEmailDetails";
        private static readonly string GetEmailAttachmentsProc = "dbo._GetEmailAttachments";
        private static readonly string GetEmailHeadersProc = "dbo._GetEmailHeaders";
        private static readonly string GetEmailRecipientsProc = "dbo._GetEmailRecipients";
        #endregion Private static fields.

        #region Private instance variables.
        /// <summary>
        /// These lists are created empty with the object and are only appended to, never cleared.
        /// They are therefore empty rather than null when a query returns no rows or is skipped for
        /// lack of rights, and a second DataBind on the same instance adds to what the first one
        /// loaded.
        /// </summary>
        private List<Attachment> _Attachments = new List<Attachment>();
        private List<HeaderPair> _HeaderPairs = new List<HeaderPair>();
        private List<string> _Recipients = new List<string>();
        /// <summary>
        /// Present even when the keyword report is not loaded; in that case its fields stay null
        /// and its rule list stays empty.
        /// </summary>
        private KReport _KReport = new KReport();
        /// <summary>
        /// Filled from the details row by LoadFieldsFromReader; each stays null when its column is
        /// DBNull or when no row was found. These fields are internal, so other classes in the
        /// assembly can set them directly.
        /// </summary>
        internal string _CCHdr;
        internal string _Body;
        internal string _IP;
        internal string _EHLO;
        internal string _Sender;
        internal string _EMLActionRpt;
        /// <summary>
        /// Holds the ArchPath and ArchFile columns joined together, not the file column alone.
        /// </summary>
        internal string _ArchFile;
        internal string _LogPath;
        internal string _KRptPath;
        internal string _ARplyRpt;
        /// <summary>
        /// IDs of neighbouring e-mails, read from the same details row as the other fields.
        /// </summary>
        internal string _PreviousEmailID;
        internal string _NextEmailID;
        #endregion Private instance variables.

        #region Public properties.
        public string CCHdr { get { return _CCHdr; } }

        public string Body { get { return _Body; } }

        public string IP { get { return _IP; } }

        public string EHLO { get { return _EHLO; } }

        public string Sender { get { return _Sender; } }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by a caller affect this object.
        /// </summary>
        public System.Collections.Generic.List<Attachment> Attachments
        {
            get
            {
                return _Attachments;
            }
        }

        public System.Collections.Generic.List<HeaderPair> HeaderPairs
        {
            get
            {
                return _HeaderPairs;
            }
        }

        public System.Collections.Generic.List<System.String> Recipients
        {
            get
            {
                return _Recipients;
            }
        }

        public KReport KReport
        {
            get
            {
                return _KReport;
            }
        }

        public string EMLActionRpt { get { return _EMLActionRpt; } }

        public string ArchFile { get { return _ArchFile; } }

        public string LogPath { get { return _LogPath; } }

        public string KRptPath { get { return _KRptPath; } }

        public string ARplyRpt { get { return _ARplyRpt; } }

        public string PreviousEmailID { get { return _PreviousEmailID; } }

        public string NextEmailID { get { return _NextEmailID; } }

        #endregion Public properties.

        /// <summary>
        /// Loads everything for EmailID as seen by UserID and returns true. It returns false when
        /// the details procedure yields no row; in that case no field or list changes.
        /// orderByClause and whereClause are passed unchanged to the details procedure as strings
        /// of up to 4000 characters. userInfo may be null and only decides whether recipients and
        /// the keyword report are loaded. An exception from any step rolls the transaction back and
        /// is rethrown.
        /// </summary>
        internal bool DataBind(int UserID,
                               UserRecord userInfo,
                               string EmailID,
                               string connectionString,
                               int commandTimeout,
                               string orderByClause,
                               string whereClause)
        {
            // The connection string is kept out of the log; userInfo and both clauses are written
            // on lines of their own below.
            log.DebugFormat("DataBind(UserID={0},userInfo=<see_below>," +
                            "EmailID={1},connectionString=<hidden>," +
                            "commandTimeout={2},orderByClause=<see_below>," +
                            "whereClause=<see_below>",
                            UserID, EmailID, commandTimeout);
            log.DebugFormat("userInfo: {0}", userInfo==null?null:userInfo.ToString());
            log.DebugFormat("orderByClause: {0}", orderByClause);
            log.DebugFormat("whereClause: {0}", whereClause);
            try
            {
                log.Debug("Opening connection.");
                // The using block disposes the connection on every path, including after the
                // rollback and rethrow below.
                using (DBConnection conn = new DBConnection(connectionString))
                {
                    conn.Open();

                    log.Debug("Setting up transaction.");
                    // One RepeatableRead transaction spans all the reads, so rows already read by
                    // an earlier query cannot be changed by other sessions before the commit. This
                    // keeps details, attachments, headers, recipients and keyword data consistent
                    // with each other.
                    IDbTransaction transaction = conn.BeginTransaction
                        (IsolationLevel.RepeatableRead);
                        
                    try
                    {
                        log.DebugFormat("Invoking stored procedure {0}.",
                                        GetEmailDetailsProc);
                        DBCommand cmd = new DBCommand(GetEmailDetailsProc, conn, transaction);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = commandTimeout;
    
                        cmd.CommandType = CommandType.StoredProcedure;

                        // Parameter sizes are 4 bytes for the Int32 user ID, 255 characters for
                        // the e-mail ID and 4000 characters for each clause.
                        cmd.Parameters.Add(new DBParameter("@UserID",
                                                           DbType.Int32,
                                                           4,
                                                           UserID));

                        cmd.Parameters.Add(new DBParameter("@EmailID",
                                                           DbType.String,
                                                           255,
                                                           EmailID));

                        cmd.Parameters.Add(new DBParameter("@OrderByClause",
                                                           DbType.String,
                                                           4000,
                                                           orderByClause));

                        cmd.Parameters.Add(new DBParameter("@WhereClause",
                                                           DbType.String,
                                                           4000,
                                                           whereClause));

                        log.Debug("Reading result of _GetEmailDetails.");
                        bool retVal = false;
                    
                        // The reader is not in a using block because it is closed early on
                        // success; the finally below closes it only if it is still open.
                        IDataReader r = cmd.ExecuteReader();
                        try
                        {
                            // Only the first row is used; any further rows are ignored.
                            if (r.Read())
                            {
                                log.Debug("Data available.");

                                // The ID comes from the argument, because LoadFieldsFromReader
                                // reads no ID column.
                                _EmailID = EmailID;

                                LoadFieldsFromReader(r);

                                log.Debug("Closing reader.");
                                // The reader must be closed before the Load calls below, which
                                // issue their own commands on this connection and transaction.
                                // Setting r to null keeps the finally from closing it again.
                                r.Close();
                                r = null;

                                // Each of these calls opens and disposes its own reader before
                                // returning, so they can run one after another on the shared
                                // connection.
                                LoadEmailAttachments(UserID,EmailID,conn,transaction,commandTimeout);
                                LoadEmailHeaders(UserID,EmailID,conn,transaction,commandTimeout);
                                LoadEmailRecipients(UserID,userInfo,EmailID,conn,transaction,commandTimeout);
                                _KReport.DataBind(UserID,userInfo,EmailID,conn,transaction,commandTimeout);
                                retVal = true;
                            }
                        }
                        finally
                        {
                            if (r != null)
                                r.Close();
                            r = null;
                        }

                        log.Debug("Committing transaction.");
                        // The commit also runs when no row was found, ending the read transaction
                        // before false is returned.
                        transaction.Commit();

                        return retVal;
                    }
                    catch
                    {
                        log.Debug("Rolling back transaction.");

                        // Rolling back is not necessary in case of read-only
                        // transactions, but always roll back for safety's sake.
                        transaction.Rollback();

                        // A bare throw rethrows the original exception with its stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                log.Debug("DataBind: Return");
            }
        }

        /// <summary>
        /// Copies each column of the details row into its field only when the value is not DBNull.
        /// A null column therefore leaves the field at its earlier value, which on a fresh object
        /// is null or false.
        /// </summary>
        private void LoadFieldsFromReader(IDataReader r)
        {
            log.DebugFormat("LoadFieldsFromReader(r={0})",r);
            try
            {
                if (!Convert.IsDBNull(r["JobTime"]))
                {
                    _JobTime = Convert.ToDateTime(r["JobTime"]);
                    log.DebugFormat("JobTime: {0}",_JobTime);
                }

                if (!Convert.IsDBNull(r["SCLNew"]))
                {
                    // The SCLNew column feeds the inherited SCL property, while KReport keeps SCL
                    // and SCLNew apart.
                    _SCL = Convert.ToInt32(r["SCLNew"]);
                    log.DebugFormat("SCLNew: {0}",_SCL);
                }

                if (!Convert.IsDBNull(r["EMLAction"]))
                {
                    // Convert.ToInt32 sits outside the try, so a non-numeric EMLAction throws out
                    // of this method. Only a failure of the enum conversion itself is caught,
                    // logged and turned into a null EMLAction.
                    int v = Convert.ToInt32(r["EMLAction"]);
                    try
                    {
                        _EMLAction = (WDBOpTypes)Enum.ToObject(typeof(WDBOpTypes),v);
                        log.DebugFormat("EMLAction: {0}",_EMLAction);
                    }
                    catch
                    {
                        log.ErrorFormat("Unsupported value for EMLAction found: {0}",v);
                        _EMLAction = null;
                    }
                }

                if (!Convert.IsDBNull(r["FromHdr"]))
                {
                    _FromHdr = r["FromHdr"].ToString();
                    log.DebugFormat("FromHdr: {0}",_FromHdr);
                }

                if (!Convert.IsDBNull(r["ToHdr"]))
                {
                    _ToHdr = r["ToHdr"].ToString();
                    log.DebugFormat("ToHdr: {0}",_ToHdr);
                }

                if (!Convert.IsDBNull(r["CCHdr"]))
                {
                    _CCHdr = r["CCHdr"].ToString();
                    log.DebugFormat("CCHdr: {0}",_CCHdr);
                }

                if (!Convert.IsDBNull(r["SubjectHdr"]))
                {
                    _SubjectHdr = r["SubjectHdr"].ToString();
                    log.DebugFormat("SubjectHdr: {0}",_SubjectHdr);
                }

                if (!Convert.IsDBNull(r["Body"]))
                {
                    _Body = r["Body"].ToString();
                    // At most 100 characters are logged, on one line. For example, a 250-character
                    // body containing CRLF breaks is logged as its first 100 characters, with each
                    // break turned into a space.
                    log.DebugFormat("Body: {0}",LimitStr(RemoveNewlines(_Body),100));
                }

                if (!Convert.IsDBNull(r["IP"]))
                {
                    _IP = r["IP"].ToString();
                    log.DebugFormat("IP: {0}",_IP);
                }

                if (!Convert.IsDBNull(r["EHLO"]))
                {
                    _EHLO = r["EHLO"].ToString();
                    log.DebugFormat("EHLO: {0}",_EHLO);
                }

                if (!Convert.IsDBNull(r["Sender"]))
                {
                    _Sender = r["Sender"].ToString();
                    log.DebugFormat("Sender: {0}",_Sender);
                }

                if (!Convert.IsDBNull(r["EMLActionRpt"]))
                {
                    _EMLActionRpt = r["EMLActionRpt"].ToString();
                    log.DebugFormat("EMLActionRpt: {0}",_EMLActionRpt);
                }

                // Set only when both columns are non-null, and joined with no separator added:
                // ArchPath "arch\" plus ArchFile "a.eml" gives "arch\a.eml". When either column is
                // DBNull, ArchFile stays null.
                if (!Convert.IsDBNull(r["ArchPath"]) && !Convert.IsDBNull(r["ArchFile"]))
                {
                    _ArchFile = r["ArchPath"].ToString() + r["ArchFile"].ToString();
                    log.DebugFormat("ArchPath: {0}",_ArchFile);
                }

                if (!Convert.IsDBNull(r["LogPath"]))
                {
                    _LogPath = r["LogPath"].ToString();
                    log.DebugFormat("LogPath: {0}",_LogPath);
                }

                if (!Convert.IsDBNull(r["KRptPath"]))
                {
                    _KRptPath = r["KRptPath"].ToString();
                    log.DebugFormat("KRptPath: {0}",_KRptPath);
                }

                if (!Convert.IsDBNull(r["ARplyRpt"]))
                {
                    _ARplyRpt = r["ARplyRpt"].ToString();
                    log.DebugFormat("ARplyRpt: {0}",_ARplyRpt);
                }

                if (!Convert.IsDBNull(r["CanDelete"]))
                {
                    // Convert.ToBoolean treats a numeric column value as true when it is non-zero.
                    _CanDelete = Convert.ToBoolean(r["CanDelete"]);
                    log.DebugFormat("CanDelete: {0}",_CanDelete);
                }

                if (!Convert.IsDBNull(r["CanResubmit"]))
                {
                    _CanResubmit = Convert.ToBoolean(r["CanResubmit"]);
                    log.DebugFormat("CanResubmit: {0}",_CanResubmit);
                }

                if (!Convert.IsDBNull(r["PreviousEmailID"]))
                {
                    _PreviousEmailID = r["PreviousEmailID"].ToString();
                    log.DebugFormat("PreviousEmailID: {0}",_PreviousEmailID);
                }

                if (!Convert.IsDBNull(r["NextEmailID"]))
                {
                    _NextEmailID = r["NextEmailID"].ToString();
                    log.DebugFormat("NextEmailID: {0}",_NextEmailID);
                }
            }
            finally
            {
                log.Debug("LoadFieldsFromReader: return");
            }
        }

        /// <summary>
        /// Returns s when it is shorter than limit, otherwise its first limit characters. With
        /// limit 100, a 100-character string takes the Substring branch and comes back whole, and a
        /// 250-character string is cut to 100. s must not be null.
        /// </summary>
        private string LimitStr(string s,int limit)
        {
            if (s.Length < limit)
                return s;
            else
                return s.Substring(0,limit);
        }

        /// <summary>
        /// The two-character pairs are replaced first, so a CRLF or LFCR break becomes one space
        /// rather than two. For example, "a\r\nb" gives "a b". A lone \n or \r is then replaced on
        /// its own.
        /// </summary>
        private string RemoveNewlines(string s)
        {
            return s.Replace("\r\n"," ").Replace("\n\r"," ").Replace("\n"," ").Replace("\r"," ");
        }

        /// <summary>
        /// Appends one Attachment per returned row, in the order the procedure returns them. It
        /// runs inside the caller's transaction and must be called only after the details reader is
        /// closed. A null name or media type stands for a DBNull column.
        /// </summary>
        private void LoadEmailAttachments(int UserID,
                                          string EmailID,
                                          DBConnection conn,
                                          IDbTransaction transaction,
                                          int commandTimeout)
        {
            log.Debug("LoadEmailAttachments: Invoking stored procedure _GetEmailAttachments");
            try
            {
                log.DebugFormat("Invoking stored procedure {0}",GetEmailAttachmentsProc);
                DBCommand cmd = new DBCommand(GetEmailAttachmentsProc, conn, transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = commandTimeout;
    
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new DBParameter("@UserID",
                                                   DbType.Int32,
                                                   4,
                                                   UserID));

                cmd.Parameters.Add(new DBParameter("@EmailID",
                                                   DbType.String,
                                                   255,
                                                   EmailID));

                log.Debug("Opening data reader.");
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string attachName = null;
                        if (!Convert.IsDBNull(r["AttachName"]))
                        {
                            attachName = r["AttachName"].ToString();
                        }
    
                        string mediaType = null;
                        if (!Convert.IsDBNull(r["MediaType"]))
                        {
                            mediaType = r["MediaType"].ToString();
                        }

                        int? Size = null;
                        if (!Convert.IsDBNull(r["Size"]))
                        {
                            // Size is nullable, so a missing size stays distinct from zero.
                            Size = Convert.ToInt32(r["Size"]);
                        }

                        Attachment a = new Attachment(attachName,mediaType,Size);
                        log.Debug(a);
                        _Attachments.Add(a);
                    }
                }
            }
            finally
            {
                log.Debug("LoadEmailAttachments: Return");
            }
        }

        /// <summary>
        /// Appends one HeaderPair per returned row, with no grouping or removal of duplicates. A
        /// DBNull name or value becomes null in the pair.
        /// </summary>
        private void LoadEmailHeaders(int UserID,
                                      string EmailID,
                                      DBConnection conn,
                                      IDbTransaction transaction,
                                      int commandTimeout)
        {
            log.Debug("LoadEmailHeaders: Invoking stored procedure _GetEmailHeaders");
            try
            {
                log.DebugFormat("Invoking stored procedure {0}",GetEmailHeadersProc);
                DBCommand cmd = new DBCommand(GetEmailHeadersProc, conn, transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = commandTimeout;
    
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new DBParameter("@UserID",
                                                   DbType.Int32,
                                                   4,
                                                   UserID));

                cmd.Parameters.Add(new DBParameter("@EmailID",
                                                   DbType.String,
                                                   255,
                                                   EmailID));

                log.Debug("Opening data reader.");
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string name = null;
                        if (!Convert.IsDBNull(r["HdrName"]))
                        {
                            name = r["HdrName"].ToString();
                        }
                    
                        string value = null;
                        if (!Convert.IsDBNull(r["HdrValue"]))
                        {
                            value = r["HdrValue"].ToString();
                        }

                        HeaderPair hp = new HeaderPair(name,value);
                        log.Debug(hp);
                        _HeaderPairs.Add(hp);
                    }
                }
            }
            finally
            {
                log.Debug("LogEmailHeaders: Return");
            }
        }

        /// <summary>
        /// Runs the recipients procedure only when userInfo and its Rights are non-null and bit
        /// 8192 of Rights is set. With Rights 8193 the test gives 8193 &amp; 8192 = 8192 and the
        /// list is loaded; with Rights 4096 it gives 0 and only a debug line is written.
        /// KReport.DataBind applies the same test.
        /// </summary>
        private void LoadEmailRecipients(int UserID,
                                         UserRecord userInfo,
                                         string EmailID,
                                         DBConnection conn,
                                         IDbTransaction transaction,
                                         int commandTimeout)
        {
            log.Debug("LoadEmailHeaders");
            try
            {
                // The && chain stops at the first false test, so a null userInfo or a null Rights
                // never reaches the int cast.
                if (userInfo != null &&
                    userInfo.Rights != null &&
                    (((int)userInfo.Rights & 8192) != 0))
                {
                    log.DebugFormat("Invoking stored procedure {0}",GetEmailRecipientsProc);
                    DBCommand cmd = new DBCommand(GetEmailRecipientsProc, conn, transaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = commandTimeout;

                    cmd.Parameters.Add(new DBParameter("@UserID",
                                                       DbType.Int32,
                                                       4,
                                                       UserID));

                    cmd.Parameters.Add(new DBParameter("@EmailID",
                                                       DbType.String,
                                                       255,
                                                       EmailID));

                    log.Debug("Opening data reader.");
                    using (IDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            string recip = null;

                            if (!Convert.IsDBNull(r["RecipAddr"]))
                                recip = r["RecipAddr"].ToString();

                            log.DebugFormat("RecipAddr: {0}",recip);

                            // A DBNull address is still added, as a null entry, so the list count
                            // matches the number of rows returned.
                            _Recipients.Add(recip);
                        }
                    }
                }
                else
                {
                    log.DebugFormat("Current logged on user does not have QR_VIEWEMLPROC right. Rights: {0}",
                                    userInfo == null ? null : userInfo.Rights);
                }
            }
            finally
            {
                log.Debug("LogEmailRecipients: Return");
            }
        }
    }
}
