/*
 * Represents one keyword rule triggered by an e-mail: its rule ID, the SCL operation and change
 * read by KReport, and the matches that LoadMatches fetches for it. KReport fills the internal
 * fields and then calls LoadMatches on the connection and transaction it was given, after its own
 * rule reader is closed.
 */
using System;
using System.Collections.Generic;
using wdbnet20;
using log4net;
using System.Data;

namespace GarbeLix.Data.Email
{
    /// <summary>
    /// Contains information about the keyword rules, that was triggered by an 
    /// email.
    /// </summary>
    public class KRule
    {
        #region Static fields.
        private static readonly ILog log = LogManager.GetLogger(typeof(KRule));
        #endregion Static fields.

        #region Instance variables.
        internal List<KMatch> _KMatch = new List<KMatch>();
        internal WDBOperationType? _SCLOpr;
        internal int? _SCLChg;
        internal string _RuleID;
        #endregion Instance variables

        #region Public properties.
        public List<KMatch> KMatch { get { return _KMatch; } }
        public WDBOperationType? SCLOpr {get { return _SCLOpr;}}
        public int? SCLChg {get { return _SCLChg;}}
        #endregion Public properties.

        #region Internal methods.
        /// <summary>
        /// Runs the match procedure for this rule's _RuleID, which is null when the ID column was
        /// DBNull, within the caller's transaction. It appends one KMatch per row, with null fields
        /// for DBNull columns. The using block disposes the reader before returning, so the next
        /// rule can run its own command.
        /// </summary>
        internal void LoadMatches(int UserID,string EmailID,DBConnection conn,
                                  IDbTransaction transaction,int commandTimeout)
        {
            log.DebugFormat(
                "LoadMatches(UserID={0},EmailID={1},conn={2},transaction={3},commandTimeout={4})",
                UserID,EmailID,conn,transaction,commandTimeout);
        
            try
            {
                log.Debug("Invoking stored procedure _GetEmailKMatchList");
                DBCommand cmd = new DBCommand("dbo._GetEmailKMatchList", conn, transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = commandTimeout;
                cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, EmailID));
                cmd.Parameters.Add(new DBParameter("@RuleID", DbType.String, 255, _RuleID));
              
                log.Debug("Opening data reader.");
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string hdrName = null;
                        string expr = null;
                        string src = null;

                        if (!Convert.IsDBNull(r["HdrName"]))
                        {
                            // Set hdrName.
                            hdrName = r["HdrName"].ToString();
                        }

                        if (!Convert.IsDBNull(r["Expression"]))
                        {
                            // Set expr.
                            expr = r["Expression"].ToString();
                        }

                        if (!Convert.IsDBNull(r["Source"]))
                        {
                            // Set src.
                            src = r["Source"].ToString();
                        }
                        log.Debug(_KMatch);
                        // A match is added even when all three of its columns are DBNull.
                        _KMatch.Add(new KMatch(hdrName,expr,src));
                    }
                }
            }
            finally
            {
                log.Debug("KReport.LoadMatches: Return");
            }
        }
        #endregion Internal methods.

    }
}
