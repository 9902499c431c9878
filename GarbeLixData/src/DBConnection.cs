using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using log4net;

namespace GarbeLix.Data
{
    /// <summary>
    /// A database connection whose provider follows its connection string: one that names an ODBC
    /// driver ("Driver={...}", as the setup tool writes it) goes through ODBC, any other through
    /// SqlClient.
    /// </summary>
    public class DBConnection : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DBConnection));

        /// <summary>
        /// The provider that DBParameter constructors without a provider argument use; each new
        /// connection sets it to its own.
        /// </summary>
        public static DBProvider DefaultProvider = DBProvider.ODBC;

        internal readonly DBProvider provider;
        internal readonly IDbConnection connection;

        public DBConnection(string connectionString)
        {
            provider = connectionString.IndexOf("Driver=", StringComparison.OrdinalIgnoreCase) >= 0 ? DBProvider.ODBC : DBProvider.SQL;
            connection = provider == DBProvider.ODBC ? (IDbConnection)new OdbcConnection(connectionString) : new SqlConnection(connectionString);
            DefaultProvider = provider;
            log.DebugFormat("DBConnection(provider={0})", provider);
        }

        public DBProvider Provider { get { return provider; } }

        public void Open() { connection.Open(); }

        public void Close() { connection.Close(); }

        public IDbTransaction BeginTransaction() { return connection.BeginTransaction(); }

        public IDbTransaction BeginTransaction(IsolationLevel isolationLevel) { return connection.BeginTransaction(isolationLevel); }

        public void Dispose() { connection.Dispose(); }
    }
}
