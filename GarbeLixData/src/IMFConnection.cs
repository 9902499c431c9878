/*
 * Wraps one moderator database behind an object built from a connection string and a command
 * timeout. Each instance method uses these to open a short-lived connection, run one stored
 * procedure or query, map the rows into records and dispose the connection. The startup checks
 * (connection, a non-empty database with the expected schema, server version) throw typed
 * exceptions, so callers can tell the failures apart. Reads cover login, paged and last-email
 * listings, and user details and addresses; writes change passwords and delete or resubmit emails,
 * either on their own connection or inside a transaction the caller gets from BeginTransaction.
 * Static helpers build SQL filter fragments as text, quote-escaping user input and, for most LIKE
 * patterns, escaping wildcard characters with '!'.
 */
using System;
using System.Collections.Generic;

using System.Text;

using System.Data;
using log4net;
using GarbeLix.Data.DataException;
using wdevtypes;
using Microsoft.Win32;

using GarbeLix.Data.Email;
using GarbeLix.Data.Report.DSD;
using GarbeLix.Data.Report.GSD;
using wdbnet20;

namespace GarbeLix.Data
{
    /// <summary>
    /// Keeps no connection open between calls; the only instance state is the two fields below, set
    /// once by the constructor, so one instance can serve many calls in sequence.
    /// </summary>
    public class IMFConnection
    {
        /// <summary>
        /// Passed to every DBConnection opened here and handed on to EmailDetails, GSD and DSD.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// Applied to every command created here and passed to the detail and report loaders. It is
        /// not validated, so zero or negative values reach the commands unchanged.
        /// </summary>
        private int commandTimeout;

        /// <summary>
        /// TestEmptyDatabase requires the database's SchemaVer_Upper to equal this value exactly,
        /// so both lower and higher schema numbers are rejected.
        /// </summary>
        private const int DB_SCHEMA_VER_UPPER = 5;

        /// <summary>
        /// Procedure names shared by several methods; the other procedures are named inline where
        /// they are called.
        /// </summary>
        private static readonly string AuthenticateUserProc = ("dbo._AuthenticateUser");
        private static readonly string GetPagedUserEmailsProc = ("dbo._GetPagedUserEmails");
        private static readonly string UpdatePasswordProc = ("dbo._UpdatePassword");
        private static readonly string DeleteEmailProc = ("dbo._DeleteEmail");
        private static readonly string ResubmitEmailProc = ("dbo._ResubmitEmail");

        /// <summary>
        /// Shared by all instances. Every public method logs its entry, and logs its return in a
        /// finally block, so the log records a call even when it throws.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(IMFConnection));

        public IMFConnection(string connectionString, int commandTimeout)
        {
            // The connection string is kept out of the log on purpose of the format text; only the
            // timeout is written.
            log.DebugFormat("IMFConnection(connectionString=<hidden>,commandTimeout={0}", commandTimeout);
            try
            {
                // Rejects only null or empty strings, with a plain Exception. Nothing is opened
                // here, so a malformed but non-empty string fails only on the first database call,
                // such as TestConnection.
                if (string.IsNullOrEmpty(connectionString)) throw new Exception("Empty connection string.");
                this.connectionString = connectionString;
                this.commandTimeout = commandTimeout;
            }
            finally
            {
                log.Debug("IMFConnection: Returns");
            }
        }

        // tests connection to moderator database
        public void TestConnection()
        {
            log.Debug("TestConnection()");
            try
            {
                // The connection object is created outside the inner try, so only a failure in
                // Open is wrapped in ConnectionException. The using block closes the connection
                // again right after a successful open.
                using (var c = new DBConnection(connectionString))
                {
                    try
                    {
                        log.Debug("Attempting open database connection.");
                        c.Open();
                        log.Debug("Database opened successfully.");
                    }
                    catch (Exception ex)
                    {
                        // Reuses the original message and keeps the cause as the inner exception,
                        // so callers catch one type for any open failure.
                        throw new ConnectionException(ex.Message, ex);
                    }
                }
            }
            finally
            {
                log.Debug("TestConnection: Returns");
            }
        }

        // tests database is not empty and schema is supported by app version
        public void TestEmptyDatabase()
        {
            log.Debug(("TestEmptyDatabase()"));
            try
            {
                using (DBConnection conn = new DBConnection(connectionString))
                {
                    conn.Open();

                    // check server count and archive count
                    log.Debug("Counting number of GarbeLixSrv records.");
                    // _GetDBInfo is read for a single row with ServerCount, ArchiveCount and
                    // SchemaVer_Upper columns; CommandBehavior.SingleRow below asks the provider
                    // for the first row only.
                    DBCommand cmd = new DBCommand("_GetDBInfo", conn);
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;

                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        // If the procedure returns no row at all, the same no-servers
                        // EmptyDatabaseException is thrown as for a zero server count.
                        if (reader.Read())
                        {
                            // The checks run in a fixed order: servers, then archives, then
                            // schema. A database missing both servers and archives therefore
                            // reports only the servers error. A DBNull count is treated the same
                            // as zero.
                            if ((Convert.IsDBNull(reader["ServerCount"]) || Convert.ToInt32(reader["ServerCount"]) <= 0))
                            {
                                log.Debug("Exception: No servers are yet configured.");
                                throw new EmptyDatabaseException("No servers are yet configured.", null);
                            }

                            if (Convert.IsDBNull(reader["ArchiveCount"]) || Convert.ToInt32(reader["ArchiveCount"]) <= 0)
                            {
                                log.Debug("Exception: No archives are yet configured.");
                                throw new EmptyDatabaseException("No archives are yet configured.", null);
                            }

                            // Check schema version
                            if (Convert.IsDBNull(reader["SchemaVer_Upper"]) || Convert.ToInt32(reader["SchemaVer_Upper"]) != DB_SCHEMA_VER_UPPER)
                            {
                                log.Debug("Exception: The version of the current database schema is not supported by the current version of the moderator.");
                                throw new UnsupportedSchemaException("The version of the current database schema is not supported by the current version of the moderator.", null);
                            }
                        }
                        else throw new EmptyDatabaseException("No servers are yet configured.", null);
                    }
                    log.Debug("All tests passed successfully.");
                }
            }
            finally
            {
                log.Debug("TestEmptyDatabase: Returns");
            }
        }

        // test SQL Server version
        public void TestSQLVersion()
        {
            // Declared outside the using block so the value can be checked after the connection is
            // closed.
            object val = null;
            log.Debug(("TestSQLVersion()"));

            try
            {
                using (var conn = new DBConnection(connectionString))
                {
                    conn.Open();
                    log.Debug(("Reading SQL Server version..."));
                    // Integer division by 0x01000000 keeps only the bits above the lowest 24 of
                    // @@microsoftversion, giving the number that is range-checked below.
                    var cmd = new DBCommand("select @@microsoftversion / 0x01000000", conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = this.commandTimeout;
                    // The value is read inside the using block but checked after it, so the
                    // connection is already closed before any version exception is raised.
                    val = cmd.ExecuteScalarDirect();
                    log.Debug(("Reading SQL Server version (done)."));
                }

                // Only a boxed int passes. A null, a DBNull or any other numeric type, such as a
                // long, is reported as an undeterminable version.
                if (val == null || val.GetType() != typeof(int))
                {
                    throw new UnsupportedSQLException("Unable to determine SQL Server version.", null);
                }
                else
                {
                    log.Debug("Returned version value is valid.");
                    int ver = (int)val;
                    // Accepts the inclusive range 9 to 15; for example, 8 and 16 both throw, with
                    // the number in the message.
                    if (ver < 9 || ver > 15)
                    {
                        throw new UnsupportedSQLException("SQL Server version: " + ver.ToString() + " NOT SUPPORTED", null);
                    }
                    else
                    {
                        log.DebugFormat("SQL Server Supported! Version: {0}", ver);
                    }
                }
            }
            catch (UnsupportedSQLException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new UnsupportedSQLException("Unexpected Exception on TestSQLVersion", e);
            }
            finally
            {
                log.Debug("TestSQLVersion: Returns");
            }
        }
        // We execute this code on moderator side and we call stored procedure passing
        // user name and hash of its password to it.

        public int? AuthenticateUser(string username, string password)
        {
            log.DebugFormat("AuthenticateUser(username={0},password=???)",username);
            try
            {
                // Null or empty credentials are rejected with plain Exceptions before hashing or
                // any database work, rather than producing a null result.
                if (string.IsNullOrEmpty(username)) throw new Exception("Empty username.");
                if (string.IsNullOrEmpty(password)) throw new Exception("Empty password.");

                log.Debug("Hashing password...");
                string verifier;
                // The plain password never reaches the database; only the verifier produced by
                // HashTextString is sent. A nonzero return code aborts the login with an
                // exception.
                int hashError = wdevtypes.wdbdefs.HashTextString(password, out verifier);
                if (hashError != 0) throw new Exception(string.Format("Password hashing failed with error {0}.", hashError));

                log.Debug("Opening connection.");
                using (DBConnection con = new DBConnection(connectionString))
                {
                    con.Open();

                    log.DebugFormat("Invoking stored procedure {0}.", AuthenticateUserProc);
                    var cmd = new DBCommand(AuthenticateUserProc, con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Both strings are declared with size 255, matching the sizes used for
                    // verifiers in UpdatePassword.
                    cmd.Parameters.Add(new DBParameter("@userName", DbType.String, 255, username));
                    cmd.Parameters.Add(new DBParameter("@userVerif", DbType.String, 255, verifier));
                    // ExecuteScalar takes the first column of the first row. Both a missing row
                    // (null) and a DBNull value mean the login failed, and both yield null instead
                    // of an exception.
                    var v = cmd.ExecuteScalar();
                    if (v == null || Convert.IsDBNull(v))
                    {
                        log.DebugFormat("{0} returns empty result set.", AuthenticateUserProc);
                        return null;
                    }
                    // Any non-null scalar is converted to int; a value that cannot be converted
                    // throws rather than returning null.
                    int UserID = Convert.ToInt32(v);
                    log.DebugFormat("UserID: {0}", UserID);
                    return UserID;
                }
            }
            finally
            {
                log.Debug("AuthenticateUser: Returns");
            }
        }

        // Generic function to get all emails (no advanced query)
        public List<EmailRecord> GetPagedUserEmails(int UserID, int currentPage, int pageSize, out int totalRecords, string orderByClause, string whereClause)
        {
            log.DebugFormat("GetPagedUserEmails(UserID={0},currentPage={1},pageSize={2},totalRecords=??,orderByClause=<see_below>,whereClause=<see_below>", UserID, currentPage, pageSize);
            log.DebugFormat("orderByClause: {0}", orderByClause);
            log.DebugFormat("whereClause: {0}", whereClause);
            try
            {
                using (DBConnection con = new DBConnection(connectionString))
                {
                    log.Debug("Opening connection.");
                    con.Open();

                    // get parts of the emails
                    log.DebugFormat("Invoking stored procedure {0}", GetPagedUserEmailsProc);
                    // The order and where strings are passed to the procedure as parameters of up
                    // to 4000 characters each, not appended to the command text here.
                    DBCommand cmd = new DBCommand(GetPagedUserEmailsProc, con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                    cmd.Parameters.Add(new DBParameter("@CurrentPage", DbType.Int32, 4, currentPage));
                    cmd.Parameters.Add(new DBParameter("@PageSize", DbType.Int32, 4, pageSize));
                    // @TotalRecords is added without a value and switched to Output below.
                    cmd.Parameters.Add(new DBParameter("@TotalRecords", DbType.Int32, 4));
                    cmd.Parameters.Add(new DBParameter("@OrderByClause", DbType.String, 4000, orderByClause));
                    cmd.Parameters.Add(new DBParameter("@WhereClause", DbType.String, 4000, whereClause));
                    // The parameter is fetched back by name to set its direction, and the same
                    // reference is read after execution.
                    DBParameter outTotalRecords = ((DBParameter)cmd.Parameters["@TotalRecords"]);
                    outTotalRecords.Direction = ParameterDirection.Output;

                    List<EmailRecord> emails = new List<EmailRecord>();

                    // gets data from the database
                    log.Debug("Executing data reader.");
                    // Each row is mapped and appended by GetPagedUserEmailsRecord, in the order
                    // the reader returns them.
                    using (IDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            GetPagedUserEmailsRecord(r, emails);
                        }
                    }

                    // loading output parameters in order to get "TotalRecords"
                    log.Debug("Synchronizing command parameters (required for ODBC Provider output parameters)");
                    // Called only after the reader has been disposed, because the output value is
                    // read once the result set is closed; the log notes that the ODBC provider
                    // needs this explicit sync.
                    cmd.SynchOutputParams();

                    // reads total records
                    log.Debug("Reading total records in table.");
                    // totalRecords comes solely from the output parameter, not from emails.Count,
                    // so it can exceed the number of rows returned for this page. A DBNull value
                    // makes Convert.ToInt32 throw.
                    totalRecords = Convert.ToInt32(outTotalRecords.Value);
                    log.DebugFormat("Total Records: {0}", totalRecords);

                    log.DebugFormat("Number of emails returned: {0}", emails.Count);
                    return emails;


                }
            }
            finally
            {
                log.Debug("GetPagedUserEmails: Returns");
            }
        }
        /// <summary>
        /// Maps the reader's current row into a new EmailRecord and appends it to the caller's
        /// list. A nullable column holding DBNull leaves the matching field at its default.
        /// </summary>
        private void GetPagedUserEmailsRecord(IDataReader r, List<EmailRecord> emails)
        {
            // get email record
            EmailRecord emailInfo = new EmailRecord();

            if (!Convert.IsDBNull(r["EmailID"]))
                emailInfo._EmailID = r["EmailID"].ToString();
            if (!Convert.IsDBNull(r["JobTime"]))
                emailInfo._JobTime = Convert.ToDateTime(r["JobTime"]);
            // SCL conversion failures are swallowed, leaving _SCL unset rather than dropping the
            // row.
            if (!Convert.IsDBNull(r["SCLNew"]))
            {
                try { emailInfo._SCL = Convert.ToInt32(r["SCLNew"]); }
                catch { }
            }
            if (!Convert.IsDBNull(r["EMLAction"]))
            {
                // This conversion runs outside the try, so a non-numeric EMLAction throws; only
                // the enum step falls back to null.
                int a = Convert.ToInt32(r["EMLAction"]);
                try { emailInfo._EMLAction = (WDBOpTypes)Enum.ToObject(typeof(WDBOpTypes), a); }
                catch { emailInfo._EMLAction = null; }
            }
            if (!Convert.IsDBNull(r["FromHdr"]))
                emailInfo._FromHdr = r["FromHdr"].ToString();
            if (!Convert.IsDBNull(r["ToHdr"]))
                emailInfo._ToHdr = r["ToHdr"].ToString();
            if (!Convert.IsDBNull(r["SubjectHdr"]))
                emailInfo._SubjectHdr = r["SubjectHdr"].ToString();

            // Unlike the columns above, these two have no DBNull check, so the procedure must
            // return non-null values for them or Convert.ToBoolean throws.
            emailInfo._CanDelete = Convert.ToBoolean(r["CanDelete"]);
            emailInfo._CanResubmit = Convert.ToBoolean(r["CanResubmit"]);

            // add to list
            emails.Add(emailInfo);
        }

        // get user's rights (light)
        public UserRecord GetUserRecord(int UserID)
        {
            log.DebugFormat("GetUserRecord(UserID={0})", UserID);
            try
            {
                using (DBConnection con = new DBConnection(connectionString))
                {
                    log.Debug("Opening connection.");
                    con.Open();
                    // _GetUserDetails is read for its first row only.
                    DBCommand cmd = new DBCommand("_GetUserDetails", con);
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));

                    log.Debug("Executing data reader.");
                    using (IDataReader r = cmd.ExecuteReader())
                    {
                        // No row means an unknown user ID and yields null, not an exception.
                        if (r.Read())
                        {
                            UserRecord info = new UserRecord();
                            // A column holding DBNull leaves its field at the default, so a caller
                            // cannot tell a DBNull Rights value from zero.
                            if (!Convert.IsDBNull(r["UserName"])) info._UserName = r["UserName"].ToString();
                            if (!Convert.IsDBNull(r["Verifier"])) info._Verifier = r["Verifier"].ToString();
                            if (!Convert.IsDBNull(r["Rights"])) info._Rights = Convert.ToInt32(r["Rights"]);
                            if (!Convert.IsDBNull(r["ADSync"])) info._ADSync = Convert.ToBoolean(r["ADSync"]);
                            if (!Convert.IsDBNull(r["AnySrv"])) info._AnySrv = Convert.ToBoolean(r["AnySrv"]);
                            log.Debug(info);
                            return info;
                        }
                        else
                        {
                            log.Debug("User record not found.");
                            return null;
                        }
                    }
                }
            }
            finally
            {
                log.Debug("GetUserRecords: Returns");
            }
        }
        // get user email addresses
        public string[] GetUserEmails(int UserID)
        {
            log.DebugFormat("GetUserEmails(UserID={0})", UserID);
            try
            {
                using (DBConnection con = new DBConnection(connectionString))
                {
                    log.Debug("Opening connection.");
                    con.Open();
                    DBCommand cmd = new DBCommand("_GetUserEmails", con);
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                    // Collects addresses in a list because the row count is unknown until the
                    // reader is exhausted.
                    List<string> emails = new List<string>();
                    log.Debug("Executing data reader.");
                    using (IDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // Null addresses are skipped, so the array can be shorter than the row
                            // count. No rows give an empty array, never null.
                            if (!Convert.IsDBNull(r["EmlAddr"]))
                            {
                                string email = r["EmlAddr"].ToString();
                                log.DebugFormat("Email: {0}", email);
                                emails.Add(email);
                            }
                        }
                    }
                    return emails.ToArray();
                }
            }
            finally
            {
                log.Debug("GetUserEmails");
            }


        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// it's becomes it''s. A null argument throws.
        /// </summary>
        public static string SQLEscape(string s)
        {
            return s.Replace("'", "''");
        }
        /// <summary>
        /// Builds an OR of an accepted filter and a list of the other actions, wrapped in
        /// parentheses. Accepted means any action except reroute, delete and rewrite. For example,
        /// accepted=true with rerouted=true gives (EMLAction NOT IN
        /// (&lt;reroute&gt;,&lt;delete&gt;,&lt;rewrite&gt;) OR EMLAction IN (&lt;reroute&gt;)); all
        /// flags false give an empty string.
        /// </summary>
        public static string GetWhereClauseEmailAction(bool accepted, bool rejected, bool deleted, bool rerouted)
        {
            log.DebugFormat("GetWhereClauseEmailAction(accepted={0},rejected={1},deleted={2},rerouted={3})", accepted, rejected, deleted, rerouted);
            string retval = string.Empty;
            if (accepted)
            {
                retval = string.Format("EMLAction NOT IN ({0},{1},{2})", (int)WDBOpTypes.WDB_REROUTE, (int)WDBOpTypes.WDB_DELETE, (int)WDBOpTypes.WDB_REWRITE);
            }
            if (rejected || deleted || rerouted)
            {
                if (!string.IsNullOrEmpty(retval)) retval += " OR ";
                retval += "EMLAction IN (";
                if (rejected) retval += ((int)WDBOpTypes.WDB_REPLACE).ToString();
                if (rerouted)
                {
                    if (rejected) retval += ",";
                    retval += ((int)WDBOpTypes.WDB_REROUTE).ToString();
                }
                if (deleted)
                {
                    if (rejected || rerouted) retval += ",";
                    retval += ((int)WDBOpTypes.WDB_DELETE).ToString();
                }
                retval += ")";
            }
            // Parentheses are added only around a non-empty result, so the inner OR stays grouped
            // when the fragment is ANDed with others.
            if (!string.IsNullOrEmpty(retval)) retval = "(" + retval + ")";
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        public static string GetWhereClauseIP(string ip)
        {
            log.DebugFormat("GetWhereClauseIP(ip={0})", ip);
            // Matches the IP column exactly after trimming and quote-escaping; a null ip throws on
            // Trim.
            string retval = string.Format("(IP='{0}')", IMFConnection.SQLEscape(ip.Trim()));
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        public static string GetWhereClauseSender(string email)
        {
            log.DebugFormat("GetWhereClauseSender(email={0})", email);
            string retval;
            email = email.Trim();
            // A leading *@ switches to a suffix match. Substring(1) drops only the asterisk, so
            // *@d becomes the pattern %@d, which matches any sender address ending in @d. The
            // domain is LIKE-escaped with '!', so % or _ in it match literally.
            if (email.StartsWith("*@"))
            {
                string domain = email.Substring(1);
                retval = string.Format("(EXISTS(SELECT * FROM EmlSender WHERE EmlSender.EmailID=Email.ID AND SenderAddr LIKE N'{0}' ESCAPE '!'))", "%" + IMFConnection.SQLEscape(IMFConnection.LikeEscape(domain)));
            }
            else
            {
                // Any other input, including a bare domain without the *@ prefix, must equal a
                // stored sender address exactly after trimming. EXISTS keeps one result per email
                // even when several sender rows match.
                retval = string.Format("(EXISTS(SELECT * FROM EmlSender WHERE EmlSender.EmailID=Email.ID AND SenderAddr=N'{0}'))", IMFConnection.SQLEscape(email));
            }
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        public static string GetWhereClauseRecipient(string email)
        {
            log.DebugFormat("GetWhereClauseRecipient(email={0})", email);
            string retval;
            email = email.Trim();
            // Same *@ suffix rule as the sender filter, applied to the Recipient table's addresses
            // for the current Email row.
            if (email.StartsWith("*@"))
            {
                string domain = email.Substring(1);
                retval = string.Format("(EXISTS(SELECT * FROM [Recipient] WHERE [Recipient].[EmailID]=[Email].[ID] AND [Recipient].[RecipAddr] LIKE N'{0}'))", "%" + IMFConnection.SQLEscape(domain));
            }
            else
            {
                retval = string.Format("(EXISTS(SELECT * FROM [Recipient] WHERE [Recipient].[EmailID]=[Email].[ID] AND [Recipient].[RecipAddr]=N'{0}'))", IMFConnection.SQLEscape(email));
            }
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        /// <summary>
        /// Formats an array for logging only. Null gives "null", and {"a", null, "b"} gives [a,,b],
        /// because Convert.ToString turns a null element into an empty string.
        /// </summary>
        private static string ArrayToString(Array array)
        {
            if (array == null) return "null";
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int n = 0; n < array.Length; n++)
            {
                if (n > 0) sb.Append(",");
                sb.Append(Convert.ToString(array.GetValue(n)));
            }
            sb.Append("]");
            return sb.ToString();
        }
        /// <summary>
        /// Every non-blank phrase must appear in the subject (AND, not OR). Phrases are trimmed,
        /// LIKE-escaped and quote-escaped. For example, [" 50%", "", null] yields
        /// ([MiniEmailView].[SubjectHdr] LIKE N'%50!%%' ESCAPE N'!'). A null, empty or all-blank
        /// array yields an empty string.
        /// </summary>
        public static string GetWhereClauseSubject(string[] phrases)
        {
            log.DebugFormat("GetWhereClauseSubject(phrases={0})", ArrayToString(phrases));
            string retval = string.Empty;
            if (phrases != null && phrases.Length > 0)
            {
                foreach (string phrase in phrases)
                {
                    if (!string.IsNullOrEmpty(phrase))
                    {
                        // Whitespace-only phrases pass IsNullOrEmpty but trim to nothing; without
                        // this check they would become the pattern %% and match every non-null
                        // subject.
                        if (phrase.Trim() != string.Empty)
                        {
                            if (!string.IsNullOrEmpty(retval)) retval += " AND ";
                            retval += string.Format("[MiniEmailView].[SubjectHdr] LIKE N'%{0}%' ESCAPE N'!'", IMFConnection.SQLEscape(IMFConnection.LikeEscape(phrase.Trim())));
                        }
                    }
                }
                if (!string.IsNullOrEmpty(retval)) retval = "(" + retval + ")";
            }
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        /// <summary>
        /// Same construction as the subject filter, but each phrase is searched for in the Body
        /// column.
        /// </summary>
        public static string GetWhereClauseBody(string[] phrases)
        {
            log.DebugFormat("GetWhereClauseBody(phrases={0})", ArrayToString(phrases));
            string retval = string.Empty;
            if (phrases != null && phrases.Length > 0)
            {
                foreach (string phrase in phrases)
                {
                    if (!string.IsNullOrEmpty(phrase))
                    {
                        if (phrase.Trim() != string.Empty)
                        {
                            if (!string.IsNullOrEmpty(retval)) retval += " AND ";
                            retval += string.Format("[MiniEmailView].[Body] LIKE N'%{0}%' ESCAPE N'!'", IMFConnection.SQLEscape(IMFConnection.LikeEscape(phrase.Trim())));
                        }
                    }
                }
                if (!string.IsNullOrEmpty(retval)) retval = "(" + retval + ")";
            }
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        /// <summary>
        /// Each phrase may match in either the subject or the body (inner OR), while every phrase
        /// must match (outer AND). The escaped phrase is inserted twice through the repeated {0}.
        /// </summary>
        public static string GetWhereClauseSubjectBody(string[] phrases)
        {
            log.DebugFormat("GetWhereClauseSubjectBody(phrases={0})", ArrayToString(phrases));
            string retval = string.Empty;
            if (phrases != null && phrases.Length > 0)
            {
                foreach (string phrase in phrases)
                {
                    if (!string.IsNullOrEmpty(phrase))
                    {
                        if (phrase.Trim() != string.Empty)
                        {
                            if (!string.IsNullOrEmpty(retval)) retval += " AND ";
                            retval += string.Format("([MiniEmailView].[SubjectHdr] LIKE N'%{0}%' ESCAPE N'!' OR [MiniEmailView].[Body] LIKE N'%{0}%' ESCAPE N'!')", IMFConnection.SQLEscape(IMFConnection.LikeEscape(phrase.Trim())));
                        }
                    }
                }
                if (!string.IsNullOrEmpty(retval)) retval = "(" + retval + ")";
            }
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        /// <summary>
        /// The phrases are ANDed inside one EXISTS, so a single attachment name must contain all of
        /// them; phrases split across two attachments do not match. The result has no extra outer
        /// parentheses and is empty when no phrase is usable.
        /// </summary>
        public static string GetWhereClauseAttachment(string[] phrases)
        {
            log.DebugFormat("GetWhereClauseAttachment(phrases={0})", ArrayToString(phrases));
            string retval = string.Empty;
            if (phrases != null && phrases.Length > 0)
            {
                string filter = string.Empty;
                foreach (string phrase in phrases)
                {
                    if (!string.IsNullOrEmpty(phrase))
                    {
                        if (phrase.Trim() != string.Empty)
                        {
                            if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                            filter += string.Format("[Attachment].[AttachName] LIKE N'%{0}%' ESCAPE N'!'", IMFConnection.SQLEscape(IMFConnection.LikeEscape(phrase.Trim())));
                        }
                    }
                }
                if (!string.IsNullOrEmpty(filter))
                {
                    retval = "EXISTS(SELECT * FROM [dbo].[Attachment] WHERE [Attachment].[EmailID]=[Email].[ID] AND (" + filter + "))";
                }
            }
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        /// <summary>
        /// Exact equality on SCLNew; the value is an int, so no quoting or escaping is involved.
        /// </summary>
        public static string GetWhereClauseSCL(int SCL)
        {
            log.DebugFormat("GetWhereClauseSCL(SCL={0})", SCL);
            string retval = string.Format("[MiniEmailView].[SCLNew]={0}", SCL);
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        public static string GetWhereClauseHeaderValue(string header, string[] phrases)
        {
            log.DebugFormat("GetWhereClauseHeaderValue(header={0},phrases={1})", header, ArrayToString(phrases));
            string retval = string.Empty;
            if (phrases != null && phrases.Length > 0)
            {
                // The header name is trimmed and stripped of trailing colons, so " Subject: " and
                // "Subject" both compare as Subject. It is read only when phrases is non-empty,
                // and a null header then throws.
                string filter1 = header.Trim().TrimEnd(':').Trim();
                string filter = string.Empty;
                foreach (string phrase in phrases)
                {
                    if (!string.IsNullOrEmpty(phrase))
                    {
                        if (phrase.Trim() != string.Empty)
                        {
                            if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                            filter += string.Format("[Header].[HdrValue] LIKE N'%{0}%' ESCAPE N'!'", IMFConnection.SQLEscape(IMFConnection.LikeEscape(phrase.Trim())));
                        }
                    }
                }
                if (!string.IsNullOrEmpty(filter))
                {
                    // As in the attachment filter, all phrases must match the same header row, and
                    // that row's name must equal the cleaned header exactly.
                    retval = string.Format("EXISTS(SELECT * FROM [dbo].[Header] WHERE [Header].[EmailID]=[Email].[ID] AND [Header].[HdrName]=N'{0}' AND ({1}))", SQLEscape(filter1), filter);
                }
            }
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        /// <summary>
        /// Converts the local time to UTC first, then builds a 24-hour window starting at that UTC
        /// instant. For example, local 00:00 at UTC+2 gives a window from 22:00 UTC on the previous
        /// day to 22:00 UTC. A DateTime whose Kind is already Utc is left unchanged by
        /// ToUniversalTime.
        /// </summary>
        public static string GetWhereClauseDate(DateTime jobLocalTime)
        {
            log.DebugFormat("GetWhereClauseDate(jobLocalTime={0})", jobLocalTime);
            DateTime jobUTCTime = jobLocalTime.ToUniversalTime();
            var nt = jobUTCTime.AddDays(1);
            // Both bounds use the invariant yyyy-MM-ddTHH:mm:ss form, so the literal text does not
            // depend on the current culture; the upper bound is exclusive.
            string retval = string.Format("(JobTime >= '{0}' AND JobTime < '{1}')", jobUTCTime.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), nt.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        public static string GetWhereClauseDateRange(DateTime jobLocalTimeFrom, DateTime jobLocalTimeTo)
        {
            log.DebugFormat("GetWhereClauseDateRange(jobLocalTimeFrom={0},jobLocalTimeTo={1})", jobLocalTimeFrom, jobLocalTimeTo);
            DateTime jobUTCTimeFrom = jobLocalTimeFrom.ToUniversalTime();
            // The end bound adds one day to jobLocalTimeTo before converting, and the comparison
            // is exclusive. Passing the same local midnight for both bounds therefore selects
            // exactly that one local day.
            DateTime jobUTCTimeTo = jobLocalTimeTo.AddDays(1).ToUniversalTime();
            string retval = string.Format("(JobTime >= '{0}' AND JobTime < '{1}')", jobUTCTimeFrom.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), jobUTCTimeTo.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }
        /// <summary>
        /// Inclusive lower bound only, using the same UTC conversion and invariant format as the
        /// other date filters.
        /// </summary>
        public static string GetWhereClauseDateFrom(DateTime jobLocalTime)
        {
            log.DebugFormat("GetWhereClauseDateFrom(jobLocalTime={0})", jobLocalTime);
            DateTime jobUTCTime = jobLocalTime.ToUniversalTime();
            string retval = string.Format("(JobTime >= '{0}')", jobUTCTime.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }

        public static string GetWhereClauseDateTo(DateTime jobLocalTime)
        {
            log.DebugFormat("GetWhereClauseDateTo(jobLocalTime={0})", jobLocalTime);
            // Adds a day before converting and compares with <, so the whole local day that starts
            // at jobLocalTime is included.
            DateTime jobUTCTime = jobLocalTime.AddDays(1).ToUniversalTime();
            string retval = string.Format("(JobTime < '{0}')", jobUTCTime.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            log.DebugFormat("Filter: {0}", retval);
            return retval;
        }

        /// Performs '!' + '[' + ']' + '-' + '%' + '_' escape
        private static string LikeEscape(string s)
        {
            // '!' must be doubled first, because a later pass would also double the '!' characters
            // inserted by the other replacements. For example, 10%_a!b becomes 10!%!_a!!b.
            return s.
                   Replace("!", "!!").
                   Replace("%", "!%").
                   Replace("[", "![").
                   Replace("]", "!]").
                   Replace("-", "!-").
                   Replace("_", "!_");
        }



        /// <summary>
        /// Delegates all loading to EmailDetails.DataBind, handing it the connection string and
        /// timeout.
        /// </summary>
        public EmailDetails GetEmailDetails(
            int UserID,
            UserRecord userInfo,
            string EmailID,
            string OrderText,
            string WhereText)
        {
            log.DebugFormat("GetEmailDetails(UserID={0},userInfo=<see_below>,EmailID={1},OrderText=<see_below>,WhereText=<see_below>)", UserID, EmailID);
            log.DebugFormat("userInfo: {0}", userInfo);
            log.DebugFormat("OrderText: {0}", OrderText);
            log.DebugFormat("WhereText: {0}", WhereText);
            try
            {
                EmailDetails ed = new EmailDetails();

                // Any false result from DataBind becomes null, so callers test for null rather
                // than catching an exception.
                if (ed.DataBind(UserID, userInfo, EmailID, connectionString, commandTimeout, OrderText, WhereText))
                {
                    return ed;
                }
                return null;
            }
            finally
            {
                log.Debug("GetEmailDetails: Returns");
            }

        }

        /// <summary>
        /// Builds the GSD report and loads it before returning, so callers receive a filled object.
        /// Exceptions from LoadGSD propagate unchanged after the finally block logs the return.
        /// </summary>
        public GSD GeneralSpamDetectionReport(int UserID)
        {
            log.DebugFormat("GeneralSpamDetectionReport(UserID={0})", UserID);
            try
            {
                GSD gsd = new GSD(UserID, connectionString, commandTimeout);
                gsd.LoadGSD();
                return gsd;
            }
            finally
            {
                log.Debug("GeneralSpamDetectionReport: Returns");
            }
        }

        /// <summary>
        /// Same construct-then-load pattern as the GSD report, using DSD and LoadDSD.
        /// </summary>
        public DSD DetailedSpamDetectionReport(int UserID)
        {
            log.DebugFormat("DetailedSpamDetectionReport(UserID={0})", UserID);
            try
            {
                DSD dsd = new DSD(UserID, connectionString, commandTimeout);
                dsd.LoadDSD();
                return dsd;
            }
            finally
            {
                log.Debug("DetailedSpamDetectionReport: Returns");
            }
        }

        /// <summary>
        /// Both passwords are hashed before any connection is opened, so a nonzero hashing code
        /// aborts without touching the database. Only the two verifiers and the user ID are sent.
        /// </summary>
        public void UpdatePassword(int UserID, string currentpassword, string newpassword)
        {
            log.DebugFormat("UpdatePassword(UserID={0},currentpassword=???,newpassword=???)", UserID);
            try
            {
                string current_verifier;

                int err = wdbdefs.HashTextString(currentpassword, out current_verifier);
                if (err != 0) throw new Exception(string.Format("HashTextString fails with error code {0}.", err));

                string new_verifier;
                err = wdbdefs.HashTextString(newpassword, out new_verifier);
                if (err != 0) throw new Exception(string.Format("HashTextString fails with error code {0}.", err));

                using (DBConnection conn = new DBConnection(connectionString))
                {
                    log.Debug("Opening connection.");
                    conn.Open();

                    log.DebugFormat("Invoking stored procedure {0}", UpdatePasswordProc);
                    DBCommand cmd = new DBCommand(UpdatePasswordProc, conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                    cmd.Parameters.Add(new DBParameter("@CurrentVerifier", DbType.String, 255, current_verifier));
                    cmd.Parameters.Add(new DBParameter("@NewVerifier", DbType.String, 255, new_verifier));
                    // The affected-row count is not inspected; success here means only that the
                    // procedure raised no error.
                    cmd.ExecuteNonQuery();

                    log.Debug("Password changed successfully.");
                }
            }
            finally
            {
                log.Debug("UpdatePassword: Returns");
            }
        }

        /// <summary>
        /// Runs on the caller's connection and transaction and does not open, commit or dispose
        /// either one. The caller decides between commit and rollback and stays responsible for the
        /// connection. A null transaction throws.
        /// </summary>
        public void DeleteEmail(int UserID, string EmailID, DataTransaction transaction)
        {
            log.DebugFormat("DeleteEmail(UserID={0},EmailID={1},transaction={2}", UserID, EmailID, transaction);
            try
            {
                log.DebugFormat("Invoking stored procedure {0}", DeleteEmailProc);
                DBCommand cmd = new DBCommand(DeleteEmailProc, transaction.connection, transaction.transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = this.commandTimeout;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, EmailID));
                cmd.ExecuteNonQuery();
            }
            finally
            {
                log.Debug("DeleteEmail: Returns");
            }
        }

        /// <summary>
        /// Opens its own connection, so the delete runs outside any caller transaction and
        /// completes on its own.
        /// </summary>
        public void DeleteEmail(int UserID, string EmailID)
        {
            log.DebugFormat("DeleteEmail(UserID={0},EmailID={1})", UserID, EmailID);
            try
            {
                using (DBConnection conn = new DBConnection(connectionString))
                {
                    log.Debug("Opening connection.");
                    conn.Open();

                    log.DebugFormat("Invoking stored procedure {0}", DeleteEmailProc);
                    DBCommand cmd = new DBCommand(DeleteEmailProc, conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                    cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, EmailID));
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                log.Debug("DeleteEmail: Returns");
            }
        }

        /// <summary>
        /// Same transaction rules as the transactional DeleteEmail: the caller owns the connection,
        /// the commit and the rollback.
        /// </summary>
        public void ResubmitEmail(int UserID, string EmailID, DataTransaction transaction)
        {
            log.DebugFormat("ResubmitEmail(UserID={0},EmailID={1},transaction={2}", UserID, EmailID, transaction);
            try
            {
                log.DebugFormat("Invoking stored procedure {0}", ResubmitEmailProc);
                DBCommand cmd = new DBCommand(ResubmitEmailProc, transaction.connection, transaction.transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = this.commandTimeout;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, EmailID));
                cmd.ExecuteNonQuery();
            }
            finally
            {
                log.Debug("ResubmitEmail: Returns");
            }
        }

        /// <summary>
        /// Opens its own connection, so the resubmit is independent of any caller transaction.
        /// </summary>
        public void ResubmitEmail(int UserID, string EmailID)
        {
            log.DebugFormat("ResubmitEmail(UserID={0},EmailID={1})", UserID, EmailID);
            try
            {
                using (DBConnection conn = new DBConnection(connectionString))
                {
                    log.Debug("Opening connection.");
                    conn.Open();

                    log.DebugFormat("Invoking stored procedure {0}", ResubmitEmailProc);
                    DBCommand cmd = new DBCommand(ResubmitEmailProc, conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                    cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, EmailID));
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                log.Debug("ResubmitEmail: Returns");
            }
        }

        public DataTransaction BeginTransaction()
        {
            log.Debug("BeginTransaction()");
            try
            {
                DBConnection conn = new DBConnection(connectionString);
                // The connection is not disposed here because the returned transaction needs it
                // open; ownership passes to the DataTransaction and its caller.
                conn.Open();
                return new DataTransaction(conn, conn.BeginTransaction());
            }
            finally
            {
                log.Debug("BeginTransaction: Returns");
            }
        }

        public EmailRecord GetLastEmailData(int UserID, string whereClause)
        {
            log.DebugFormat("GetLastEmailData(UserID={0},whereClause=<see_below>)", UserID);
            log.DebugFormat("whereClause: {0}", whereClause);
            try
            {
                using (var conn = new DBConnection(connectionString))
                {
                    log.Debug("Opening connection.");
                    conn.Open();
                    log.Debug("Creating command.");
                    var cmd = new DBCommand("_GetLastEmailDetails", conn);
                    cmd.CommandTimeout = this.commandTimeout;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
                    // An empty or null where clause is sent as DBNull rather than as an empty
                    // string.
                    cmd.Parameters.Add(new DBParameter("@WhereClause", DbType.String, 4000, string.IsNullOrEmpty(whereClause) ? DBNull.Value : (object)whereClause));
                    log.Debug("Executing reader.");

                    // Only the first row is used. The ID column here fills _EmailID, where the
                    // paged list reads EmailID. CanDelete and CanResubmit are not read, so they
                    // keep their defaults.
                    using (var reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {
                            var emailInfo = new EmailRecord();

                            if (!Convert.IsDBNull(reader["ID"]))
                                emailInfo._EmailID = reader["ID"].ToString();
                            if (!Convert.IsDBNull(reader["JobTime"]))
                                emailInfo._JobTime = Convert.ToDateTime(reader["JobTime"]);
                            if (!Convert.IsDBNull(reader["SCLNew"]))
                            {
                                try { emailInfo._SCL = Convert.ToInt32(reader["SCLNew"]); }
                                catch { }
                            }
                            if (!Convert.IsDBNull(reader["EMLAction"]))
                            {
                                int a = Convert.ToInt32(reader["EMLAction"]);
                                try { emailInfo._EMLAction = (WDBOpTypes)Enum.ToObject(typeof(WDBOpTypes), a); }
                                catch { emailInfo._EMLAction = null; }
                            }
                            if (!Convert.IsDBNull(reader["FromHdr"]))
                                emailInfo._FromHdr = reader["FromHdr"].ToString();
                            if (!Convert.IsDBNull(reader["ToHdr"]))
                                emailInfo._ToHdr = reader["ToHdr"].ToString();
                            if (!Convert.IsDBNull(reader["SubjectHdr"]))
                                emailInfo._SubjectHdr = reader["SubjectHdr"].ToString();

                            log.Debug(emailInfo);
                            return emailInfo;
                        }
                        else
                        {
                            // No row yields null rather than an exception, matching GetUserRecord.
                            log.Debug("No record for the last email was found.");
                            return null;
                        }
                    }
                }
            }
            finally
            {
                log.Debug("GetLastEmailData: Returns");
            }
        }





    }
}
