/*
 * Loads the keyword report of one e-mail: a summary row with headers, a match count and the SCL
 * and SCLNew values, followed by the list of rules the e-mail triggered, each with its own
 * matches. DataBind runs on the connection and transaction handed in by its caller, and it only
 * logs unless the user's Rights value has bit 8192 set. The summary reader is closed before
 * LoadEmailKRuleList runs, and that method reads all rules before any KRule.LoadMatches call,
 * because each step issues a new command on the same connection.
 */
using System;
using System.Collections.Generic;

using wdbnet20;
using log4net;
using System.Data;

namespace GarbeLix.Data.Email
{
    /// <summary>
    /// Contains keyword report information for a certain email.
    /// </summary>
    public class KReport
    {
        #region Static fields.
        private static readonly ILog log = LogManager.GetLogger(typeof(KReport));
        #endregion Static fields.

        #region Instance variables
        /// <summary>
        /// All fields stay null, and the rule list stays empty, when the rights test fails or no
        /// summary row is returned.
        /// </summary>
        internal DateTime? _JobTime;
        internal List<KRule> _KRules = new List<KRule>();
        internal string _FromHdr;
        internal string _ToHdr;
        internal string _Subject;
        internal int? _Matches;
        internal int? _SCL;
        internal int? _SCLNew;
        #endregion Instance variables

        #region Public properties.
        public DateTime? JobTime { get { return _JobTime; } }
        public string FromHdr { get { return _FromHdr; } }
        public string ToHdr { get { return _ToHdr; } }
        public string Subject { get { return _Subject; } }
        public int? Matches { get { return _Matches; } }
        public int? SCL { get { return _SCL; } }
        public int? SCLNew { get { return _SCLNew; } }
        public List<KRule> KRules {get { return _KRules;}}
        #endregion Public properties.

        #region Internal methods.
        /// <summary>
        /// Unlike EmailDetails.DataBind, this method opens no connection or transaction and commits
        /// nothing; the caller owns both, and any exception propagates to the caller's rollback.
        /// When the summary procedure returns no row, no rules are loaded either.
        /// </summary>
        internal void DataBind(int UserID,
                               UserRecord userInfo,
                               string EmailID,
                               DBConnection conn,
                               IDbTransaction transaction,
                               int commandTimeout)
        {
            log.DebugFormat("DataBind(UserID={0},userInfo=<see_below>,EmailID={1}," +
                            "conn={2},transction={3},commandTimeout={4}",
                            UserID,EmailID,conn,transaction,commandTimeout);
            log.DebugFormat("userInfo: {0}", userInfo==null?null:userInfo.ToString());

            try
            {
                // The && chain stops at the first false test, so a null userInfo or a null Rights
                // never reaches the int cast. Bit 8192 must be set: Rights 8193 passes, while 4096
                // does not.
                if (userInfo != null &&
                    userInfo.Rights != null &&
                    (((int)userInfo.Rights & 8192) != 0))
                {
                    log.Debug("Invoking stored procedure _GetEmailKeywordReport");
                    DBCommand cmd = new DBCommand("dbo._GetEmailKeywordReport", conn, transaction);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = commandTimeout;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                    cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, EmailID));
                  
                    log.Debug("Opening data reader.");
                    // The reader is not in a using block because it is closed early on success;
                    // setting r to null after that keeps the finally from closing it twice.
                    IDataReader r = cmd.ExecuteReader();
                    try
                    {
                        // Only the first row is read.
                        if (r.Read())
                        {
                            LoadFieldsFromReader(r);
                            r.Close();
                            r = null;

                            LoadEmailKRuleList(UserID,EmailID,conn,transaction,commandTimeout);
                        }
                    }
                    finally
                    {
                        if (r != null)
                            r.Close();
                        r = null;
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
                log.Debug("DataBind: Return");
            }
        }
        #endregion Internal methods.

        #region Private methods.
        /// <summary>
        /// Copies each non-DBNull column into its field and leaves DBNull columns as null; the
        /// SubjectHdr column goes into Subject.
        /// </summary>
        private void LoadFieldsFromReader(IDataReader r)
        {
            if (!Convert.IsDBNull(r["JobTime"]))
            {
                // The date time values are in UTC, so they most be converted
                // to local time.
                _JobTime = Convert.ToDateTime(r["JobTime"]).ToLocalTime();
                log.DebugFormat("JobTime: {0}", _JobTime);
            }

            if (!Convert.IsDBNull(r["FromHdr"]))
            {
                _FromHdr = r["FromHdr"].ToString();
                log.DebugFormat("FromHdr: {0}", _FromHdr);
            }

            if (!Convert.IsDBNull(r["ToHdr"]))
            {
                _ToHdr = r["ToHdr"].ToString();
                log.DebugFormat("ToHdr: {0}", _ToHdr);
            }

            if (!Convert.IsDBNull(r["SubjectHdr"]))
            {
                _Subject = r["SubjectHdr"].ToString();
                log.DebugFormat("Subject: {0}", _Subject);
            }

            // Matches, SCL and SCLNew are nullable, so an absent value stays distinct from 0.
            if (!Convert.IsDBNull(r["Matches"]))
            {
                _Matches = Convert.ToInt32(r["Matches"]);
                log.DebugFormat("Matches: {0}", _Matches);
            }

            if (!Convert.IsDBNull(r["SCL"]))
            {
                _SCL = Convert.ToInt32(r["SCL"]);
                log.DebugFormat("SCL: {0}", _SCL);
            }

            if (!Convert.IsDBNull(r["SCLNew"]))
            {
                _SCLNew = Convert.ToInt32(r["SCLNew"]);
                log.DebugFormat("SCLNew: {0}", _SCLNew);
            }
        }
        /// <summary>
        /// Creates one KRule per row and only then asks each rule for its matches. With three
        /// rules, for example, there are four procedure calls in total: one for the rule list and
        /// one match list per rule. Rules are appended to _KRules, which is never cleared here.
        /// </summary>
        private void LoadEmailKRuleList(int UserID,
                                        string EmailID,
                                        DBConnection conn,
                                        IDbTransaction transaction,
                                        int commandTimeout)
        {
            log.Debug("LoadEmailKRuleList");
            try
            {
                log.Debug("Invoking stored procedure _GetEmailKRuleList");
                DBCommand cmd = new DBCommand("dbo._GetEmailKRuleList", conn, transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = commandTimeout;
                cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, EmailID));
              
                log.Debug("Opening data reader.");
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        KRule kr = new KRule();

                        // Set kr.RuleID.
                        if (!Convert.IsDBNull(r["ID"]))
                        {
                            // The ID is kept as a string and later sent as @RuleID by LoadMatches;
                            // a DBNull ID leaves it null.
                            kr._RuleID = r["ID"].ToString();
                        }

                        // Set kr.SCLOpr.
                        if (!Convert.IsDBNull(r["SCLOpr"]))
                        {
                            // Convert.ToInt32 is inside this try, so both a non-numeric value and
                            // a failed enum conversion leave SCLOpr null.
                            try
                            {
                                kr._SCLOpr = (WDBOperationType)Enum.ToObject
                                    (typeof(WDBOperationType),
                                     Convert.ToInt32(r["SCLOpr"]));
                            }
                            catch
                            {
                                // Invalid value for kr.SCLOpr. Keep kr.SCLOpr
                                // equal to null.
                            }
                        }

                        // Set kr.SCLChg.
                        if (!Convert.IsDBNull(r["SCLChg"]))
                        {
                            // SCLChg stays null when the column is DBNull; a non-numeric value
                            // throws here and ends the load.
                            kr._SCLChg = Convert.ToInt32(r["SCLChg"]);
                        }
                        log.DebugFormat("KRule: ID={0},SCLOpr={1},SCLChg={2}",
                                        kr._RuleID,kr._SCLOpr,kr._SCLChg);
                        _KRules.Add(kr);
                    }
                }

                // The rule reader is closed first: LoadMatches runs its commands on the same
                // connection.
                foreach (KRule krule in _KRules)
                {
                    // Each call adds that rule's matches to the rule's own list and disposes its
                    // reader before the next rule runs.
                    krule.LoadMatches(UserID,EmailID,conn,transaction,commandTimeout);
                }
            }
            finally
            {
                log.Debug("LoadEmailKRuleList: Return");
            }
        }
        #endregion Private methods
    }
}
