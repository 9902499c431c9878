/*
 * Holds the setup tool's settings in memory and moves them to and from an appSettings-style XML
 * file. The constructor and ReadConfig both start from Default(), so any key the file lacks keeps
 * its default value. ReadConfig walks the XML, dispatches each add key/value pair by key, and
 * hands the ConnectionString value to ParseConnString. ParseConnString splits that string with the
 * ODBC builder into driver, server, catalog, timeout, authentication mode and credentials.
 * WriteConfig reverses this, rebuilding one ODBC connection string from those fields so ReadConfig
 * can read the file back.
 */
using ZaldeRia.Diagnostics;
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Text;
using System.Data.Odbc;
using System.Security;
using System.Windows.Forms;

namespace QDBSetup
{
    // container for QDBSetup application configuration
    internal class ModConfig
    {
        public static string WDEV_WWWCFG_DIR = "www\\config\\";
        public static string FILE_LOG4NET_CFG = "log4net.config";
        public static string FILE_PRODUCTION_CFG = "production.config";

        public ModConfig() { Default(); }

        /// <summary>
        /// WdevlogDump labels both timeouts in seconds; EmlPageSz, PollNewEml and ColumnWidth are
        /// stored under the EmailPageSize, RefreshTimer and TruncateColumns keys.
        /// </summary>
        private int m_iEmlPageSz, m_iPollNewEml, m_iColumnWidth, m_iCmdTimeout, m_iConnTimeout;
        /// <summary>
        /// m_sDBDriver has no public property, so it changes only through Default() or a Driver
        /// entry in a parsed connection string, and WriteConfig writes it back as is.
        /// </summary>
        private string m_sDBDriver, m_sDBSrv, m_sDBCatalog, m_sDBUser, m_sDBPass;
        /// <summary>
        /// m_bWinAuth decides which credentials WriteConfig emits: Trusted_Connection when true,
        /// UID and Pwd when false.
        /// </summary>
        private bool m_bWinAuth, m_bGraphAntiAlias, m_bTrapExceptions;

        public int EmlPageSz { get { return m_iEmlPageSz; } set { m_iEmlPageSz = value; } }
        public int PollNewEml { get { return m_iPollNewEml; } set { m_iPollNewEml = value; } }
        public int ColumnWidth { get { return m_iColumnWidth; } set { m_iColumnWidth = value; } }
        public int CmdTimeout { get { return m_iCmdTimeout; } set { m_iCmdTimeout = value; } }
        public int ConnTimeout { get { return m_iConnTimeout; } set { m_iConnTimeout = value; } }
        public string DBServer { get { return m_sDBSrv; } set { m_sDBSrv = value; } }
        public string DBCatalog { get { return m_sDBCatalog; } set { m_sDBCatalog = value; } }
        public string DBUser { get { return m_sDBUser; } set { m_sDBUser = value; } }
        public string DBPass { get { return m_sDBPass; } set { m_sDBPass = value; } }
        public bool WinAuth { get { return m_bWinAuth; } set { m_bWinAuth = value; } }
        public bool GraphAntiAlias { get { return m_bGraphAntiAlias; } set { m_bGraphAntiAlias = value; } }
        public bool TrapExceptions { get { return m_bTrapExceptions; } set { m_bTrapExceptions = value; } }

        // reset configuration to defaults
        public void Default()
        {
            // A file that sets only CommandTimeout still ends up with page size 100, refresh 60
            // and column width 40, because ReadConfig calls this first.
            this.m_iEmlPageSz   = 100;
            this.m_iPollNewEml  = 60;
            this.m_iColumnWidth = 40;
            this.m_iCmdTimeout  = 30;
            this.m_iConnTimeout = 30;

            this.m_sDBDriver    = "{ODBC Driver 13 for SQL Server}";
            this.m_sDBSrv       = "SQL_Server_Instance";
            this.m_sDBCatalog   = "GarbeLixQuar";
            // Empty credentials go with WinAuth true, so a default configuration writes a trusted
            // connection with no UID or Pwd.
            this.m_sDBUser      = "";
            this.m_sDBPass      = "";
            this.m_bWinAuth     = true;

            this.m_bGraphAntiAlias = false;
            this.m_bTrapExceptions = true;
        }

        #region From appSettings
        // returns integer as int or in case of failure, returns default value
        private int GetIntegerValue(string sValue, int iDef)
        {
            int value = iDef;
            // get values as int else set to defaults
            if (!Int32.TryParse(sValue, out value))
            {
                // TryParse sets its out value to 0 on failure, so the default must be restored
                // here; "abc" with iDef 30 gives 30, not 0, while "45" gives 45, and a null string
                // also falls back to iDef.
                value = iDef;
            }
            return (value);
        }

        // read ODBC connection string from appSettings
        private void ParseConnString(string sConnStr)
        {
            try
            {
                object value;
                Program.m_log.LogMessage(LogType.WDEV_INF, "Begin ParseConnString ()");
                // A malformed string makes the builder throw; the catch below only logs it, so
                // fields assigned before the error keep their new values and ReadConfig still
                // reports success.
                OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder(sConnStr);
               
                // Traces every parsed key with its value and runtime type, showing *** for PWD or
                // Password in any case.
                foreach (string key in builder.Keys)
                {
                    if (builder.TryGetValue(key, out value))
                    {
                        bool secret = (String.Compare(key, "PWD", true) == 0) || (String.Compare(key, "Password", true) == 0);
                        Program.m_log.LogMessage(LogType.WDEV_INF, "Key: " + key + ", Value: " + (secret ? "***" : value.ToString()) + " (" + value.GetType().ToString() + ")");
                    }
                }

                // A non-numeric value keeps the current timeout, e.g. Connection Timeout=abc
                // leaves the 30 set by Default().
                if (builder.TryGetValue("Connection Timeout", out value))
                    m_iConnTimeout = GetIntegerValue((string) value, m_iConnTimeout);

                if (builder.TryGetValue("Driver", out value))
                    m_sDBDriver = (string)value;

                if (builder.TryGetValue("Server", out value))
                    m_sDBSrv =  (string) value;

                if (builder.TryGetValue("Database", out value))
                    m_sDBCatalog  = (string) value;

                // Windows authentication is on only for Trusted_Connection=Yes or, when that key
                // is absent, Trusted Connection=true, both compared without case; so
                // Trusted_Connection=true gives false, and a string with neither key turns it off.
                if (builder.TryGetValue("Trusted_Connection", out value))
                    m_bWinAuth = (String.Compare("Yes", (string) value, true) == 0);
                else if (builder.TryGetValue("Trusted Connection", out value))
                    m_bWinAuth = (String.Compare("true", (string) value, true) == 0);
                else
                    m_bWinAuth = false;

                // don't even bother looking if it is using Windows Authentication
                if (!m_bWinAuth)
                {
                    // Under Windows authentication the user and password are not read and keep
                    // their current values, which are empty after the Default() call in
                    // ReadConfig.
                    if (builder.TryGetValue("UID", out value))
                        m_sDBUser = (string)value;
                    if (builder.TryGetValue("PWD", out value))
                        m_sDBPass = (string)value;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at the same info level as the trace lines and are not
                // rethrown.
                Program.m_log.LogMessage(LogType.WDEV_INF, ex.Message);
            }
            finally
            {
                Program.m_log.LogMessage(LogType.WDEV_INF, "Ready ParseConnString ()");
            }
        }

        // read QDBSetup configuration elements as appSettings and parse
        // return TRUE when configuration file can be read successfully
        //        FALSE when something failed (configuration file not found, not authorized, etc)
        public bool ReadConfig(string sPath)
        {
            bool ret = false;
            XmlTextReader reader = null;

            try
            {
                Program.m_log.LogMessage(LogType.WDEV_INF, "Begin ReadConfig (" + sPath + ")");

                // Default() follows, so values from any earlier read are discarded before this
                // file's keys are applied.
                reader = new XmlTextReader(sPath);

                // reset configuration in case of partial configuration file
                Default();

                // traverse XML content from the top document
                while (reader.Read())
                {
                    // Every node, including whitespace and the root element, is traced with its
                    // type and name.
                    Program.m_log.LogMessage(LogType.WDEV_INF, "Type: " + reader.NodeType.ToString() + ", Name: " + reader.Name);

                    // Only an element named add, in any case, with exactly two attributes counts
                    // as a setting; everything else is skipped.
                    if ((reader.NodeType == XmlNodeType.Element) &&
                        (String.Compare(reader.Name, "add", true) == 0) &&
                        (reader.AttributeCount == 2))
                    {
                        // If the two attributes are not key and value, GetAttribute returns null
                        // and Trim throws, which ends the loop in the catch below; ReadConfig then
                        // returns false and keeps the fields read so far.
                        string key   = reader.GetAttribute("key").Trim();
                        string value = reader.GetAttribute("value").Trim();

                        // The whole ConnectionString value is masked because it can carry the
                        // password; ParseConnString later logs its parts with only the password
                        // hidden.
                        Program.m_log.LogMessage(LogType.WDEV_INF, "Key: " + key + ", Value: " + ((String.Compare(key, "ConnectionString", true) == 0) ? "***" : value));

                        // Keys match without case; unknown keys are ignored, and a repeated key
                        // overwrites the earlier value. Booleans are true only for the text
                        // "true", so "1" or "yes" reads as false.
                        if (String.Compare(key, "CommandTimeout", true) == 0)
                            m_iCmdTimeout = GetIntegerValue(value, m_iCmdTimeout);
                        else if (String.Compare(key, "EmailPageSize", true) == 0)
                            m_iEmlPageSz = GetIntegerValue(value, m_iEmlPageSz);
                        else if (String.Compare(key, "RefreshTimer", true) == 0)
                            m_iPollNewEml = GetIntegerValue(value, m_iPollNewEml);
                        else if (String.Compare(key, "TruncateColumns", true) == 0)
                            m_iColumnWidth = GetIntegerValue(value, m_iColumnWidth);
                        else if (String.Compare(key, "GraphAntiAlias", true) == 0)
                            m_bGraphAntiAlias =  (String.Compare(value, "true", true) == 0);
                        else if (String.Compare(key, "TrapExceptions", true) == 0)
                            m_bTrapExceptions =  (String.Compare(value, "true", true) == 0);
                        else if (String.Compare(key, "ConnectionString", true) == 0)
                            ParseConnString(value);
                    }
                }

                // no exception encountered, we signal the parse as success even by some names might not exist
                ret = true;
            }
            catch (Exception ex)
            {
                // A parse or I/O error leaves ret false, but fields set before the error stay
                // changed.
                Program.m_log.LogMessage(LogType.WDEV_INF, "Exception: " + ex.Message);
            }
            finally
            {
                // cleanup if we encountered something wrong in the middle of everything
                if (reader != null)
                    reader.Close();

                Program.m_log.LogMessage(LogType.WDEV_INF, "Ready ReadConfig () = " + ret.ToString());
            }
            return (ret);
        }
        #endregion

        #region To appSettings
        // write QDBSetup config file
        // each value are wrapped in ODBC connection string parse in ReadConfig()
        public bool WriteConfig(string sPath)
        {
            bool ret = false;
            StreamWriter writer = null;

            Program.m_log.LogMessage(LogType.WDEV_INF, "Begin WriteConfig (" + sPath + ")");

            try
            {
                // false overwrites an existing file instead of appending; Encoding.UTF8 matches
                // the encoding named in the declaration written next.
                writer = new StreamWriter(sPath, false, Encoding.UTF8);

                writer.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
                // The key order here does not matter to ReadConfig, which matches each add element
                // by its key.
                writer.WriteLine("<appSettings>");

                // The connection string is built by the ODBC builder and escaped for XML, so a
                // server, user or password that holds a quote, '<', '&' or ';' is kept intact.
                writer.WriteLine("<add key=\"CommandTimeout\" value=\"{0}\"/>",  m_iCmdTimeout);
                writer.WriteLine("<add key=\"EmailPageSize\" value=\"{0}\" />",  m_iEmlPageSz);
                writer.WriteLine("<add key=\"RefreshTimer\" value=\"{0}\" />",   m_iPollNewEml);

                // Starts from an empty builder so that only the entries set below appear in the
                // string.
                OdbcConnectionStringBuilder conn = new OdbcConnectionStringBuilder();
                conn["Driver"] = m_sDBDriver;
                conn["Server"] = m_sDBSrv;
                conn["Database"] = m_sDBCatalog;
                // Only one authentication style is written; ParseConnString reads
                // Trusted_Connection=Yes back as WinAuth true.
                if (m_bWinAuth) // windows authentication
                    conn["Trusted_Connection"] = "Yes";
                else // use SQL Server authentication
                {
                    conn["UID"] = m_sDBUser;
                    conn["Pwd"] = m_sDBPass;
                }
                conn["Persist Security Info"] = "false";
                // The connection timeout travels inside the connection string, while
                // CommandTimeout has its own key.
                conn["Connection Timeout"] = m_iConnTimeout.ToString();
                writer.WriteLine("<add key=\"ConnectionString\" value=\"{0}\" />", SecurityElement.Escape(conn.ConnectionString));

                writer.WriteLine("<add key=\"GraphAntiAlias\" value=\"{0}\" />",  m_bGraphAntiAlias ? "true" : "false");
                writer.WriteLine("<add key=\"TrapExceptions\" value=\"{0}\" />",  m_bTrapExceptions ? "true" : "false");
                writer.WriteLine("<add key=\"TruncateColumns\" value=\"{0}\" />", m_iColumnWidth);

                writer.WriteLine("</appSettings>");

                // no exception encountered, we signal the write as success even by some names might not exist
                ret = true;
            }
            catch (Exception ex)
            {
                // A failure such as a missing directory or a denied path leaves ret false, and the
                // file may already be partly written.
                Program.m_log.LogMessage(LogType.WDEV_INF, "Exception: " + ex.Message);
            }
            finally
            {
                // cleanup if we encountered something wrong in the middle of everything
                if (writer != null)
                    writer.Close();

                Program.m_log.LogMessage(LogType.WDEV_INF, "Ready WriteConfig () = " + ret.ToString());
            }
            return (ret);
        }
        #endregion

        // dump configuration to the log
        public void WdevlogDump()
        {
            // The dump leaves out the password; the user name, server and driver are logged as
            // stored.
            Program.m_log.LogMessage(LogType.WDEV_INF, " Email Grid Page Size:     " + this.m_iEmlPageSz.ToString());
            Program.m_log.LogMessage(LogType.WDEV_INF, " Email Grid Text Width:    " + this.m_iColumnWidth.ToString());
            Program.m_log.LogMessage(LogType.WDEV_INF, " Poll for new emails(s):   " + this.m_iPollNewEml.ToString());
            Program.m_log.LogMessage(LogType.WDEV_INF, " Graph Anti-Alias:         " + this.m_bGraphAntiAlias.ToString());
            Program.m_log.LogMessage(LogType.WDEV_INF, " Trap Exceptions:          " + this.m_bTrapExceptions.ToString());
            Program.m_log.LogMessage(LogType.WDEV_INF, " DB Command timeout(s):    " + this.m_iCmdTimeout.ToString());
            Program.m_log.LogMessage(LogType.WDEV_INF, " DB Connection timeout(s): " + this.m_iConnTimeout.ToString());
            Program.m_log.LogMessage(LogType.WDEV_INF, " DB Driver:                " + this.m_sDBDriver);
            Program.m_log.LogMessage(LogType.WDEV_INF, " DB Server:                " + this.m_sDBSrv);
            Program.m_log.LogMessage(LogType.WDEV_INF, " DB Catalog:               " + this.m_sDBCatalog);
            Program.m_log.LogMessage(LogType.WDEV_INF, " DB User:                  " + this.m_sDBUser);
            Program.m_log.LogMessage(LogType.WDEV_INF, " DB Windows Auth :         " + this.m_bWinAuth.ToString());
        }
    }
}
