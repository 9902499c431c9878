/*
 * Wraps a provider command made on the DBConnection's own connection, keeping the command text,
 * CommandType and a DBParameter list apart from it until an Execute method runs. Prepare copies
 * the DBParameters into fresh provider parameters, orders them for the provider and sets the text
 * from ProviderCommandText. ExecuteScalar and ExecuteNonQuery then copy output and return values
 * back through SynchOutputParams. The ExecuteReader overloads leave that call to the caller.
 */
using System;
using System.Data;
using System.Text;
using log4net;

namespace GarbeLix.Data
{
    /// <summary>
    /// A command on a DBConnection. Its DBParameters are handed to the provider's command when it
    /// runs; over ODBC a stored procedure is sent in call escape syntax, "{CALL name(?,?)}", or
    /// "{? = CALL name(?)}" when a parameter takes the return value.
    /// </summary>
    public class DBCommand
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DBCommand));

        private readonly DBConnection connection;
        private readonly IDbCommand command;
        private readonly DBParameterCollection parameters;
        /// <summary>
        /// Kept apart from the provider command because ProviderCommandText may rewrite it; the
        /// provider command's text is replaced on every Prepare.
        /// </summary>
        private string commandText;

        public DBCommand(string commandText, DBConnection connection) : this(commandText, connection, null) { }

        public DBCommand(string commandText, DBConnection connection, IDbTransaction transaction)
        {
            this.connection = connection;
            command = connection.connection.CreateCommand();
            this.commandText = commandText;
            // The two-argument constructor passes null here, so the command runs outside any
            // transaction.
            command.Transaction = transaction;
            parameters = new DBParameterCollection(connection.provider);
        }

        public string CommandText { get { return commandText; } set { commandText = value; } }

        public int CommandTimeout { get { return command.CommandTimeout; } set { command.CommandTimeout = value; } }

        /// <summary>
        /// Kept here rather than on the provider command because over ODBC the provider command is
        /// always sent as Text.
        /// </summary>
        public CommandType CommandType { get; set; } = CommandType.Text;

        public DBParameterCollection Parameters { get { return parameters; } }

        /// <summary>The text and type the provider's command is sent with.</summary>
        public string ProviderCommandText
        {
            get
            {
                // Example: stored procedure GetUser over ODBC with parameters ret (ReturnValue),
                // id and name gives "{? = CALL GetUser(?,?)}"; with no parameters it gives "{CALL
                // GetUser}".
                if (CommandType != CommandType.StoredProcedure || connection.provider != DBProvider.ODBC) return CommandText;
                var args = new StringBuilder();
                bool returnValue = false;
                foreach (DBParameter p in parameters)
                {
                    if (p.Direction == ParameterDirection.ReturnValue) { returnValue = true; continue; }
                    args.Append(args.Length == 0 ? "?" : ",?");
                }
                return "{" + (returnValue ? "? = " : "") + "CALL " + CommandText + (args.Length > 0 ? "(" + args + ")" : "") + "}";
            }
        }

        private IDbCommand Prepare()
        {
            bool odbc = connection.provider == DBProvider.ODBC;
            command.CommandType = odbc ? CommandType.Text : CommandType;
            // The same provider command is reused on every execution, so without this its
            // parameters would pile up from earlier runs.
            command.Parameters.Clear();
            // ODBC binds by position: the return value's marker comes first.
            foreach (DBParameter p in parameters)
                if (p.Direction == ParameterDirection.ReturnValue || !odbc) command.Parameters.Add(ProviderParameter(p));
            // Second pass adds the remaining ODBC parameters in collection order to match the "?"
            // markers. Other providers got every parameter in the first pass, in order.
            if (odbc)
                foreach (DBParameter p in parameters)
                    if (p.Direction != ParameterDirection.ReturnValue) command.Parameters.Add(ProviderParameter(p));
            command.CommandText = ProviderCommandText;
            log.DebugFormat("Command text: {0}", command.CommandText);
            return command;
        }

        private IDbDataParameter ProviderParameter(DBParameter p)
        {
            IDbDataParameter q = command.CreateParameter();
            q.ParameterName = p.ParameterName;
            q.DbType = p.DbType;
            // A Size of zero or less leaves the provider's default size.
            if (p.Size > 0) q.Size = p.Size;
            q.Precision = p.Precision;
            q.Scale = p.Scale;
            q.Direction = p.Direction;
            // ADO.NET sends SQL NULL only for DBNull.Value; a null Value counts as no value
            // supplied.
            q.Value = p.Value ?? DBNull.Value;
            return q;
        }

        public IDataReader ExecuteReader() { return Prepare().ExecuteReader(); }

        public IDataReader ExecuteReader(CommandBehavior behavior) { return Prepare().ExecuteReader(behavior); }

        public object ExecuteScalar()
        {
            object value = Prepare().ExecuteScalar();
            SynchOutputParams();
            return value;
        }

        /// <summary>Runs the command text as given, with no parameters.</summary>
        public object ExecuteScalarDirect()
        {
            // Bypasses Prepare: the text goes out as given even for a stored procedure. The
            // DBParameters are neither sent nor updated.
            command.CommandType = CommandType.Text;
            command.CommandText = commandText;
            command.Parameters.Clear();
            return command.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            int rows = Prepare().ExecuteNonQuery();
            SynchOutputParams();
            return rows;
        }

        /// <summary>
        /// Copies output and return values back into the DBParameters; over ODBC they are there only
        /// once the reader is closed.
        /// </summary>
        public void SynchOutputParams()
        {
            // Names are matched without regard to case. Every DBParameter with a matching name
            // gets the value.
            foreach (IDbDataParameter q in command.Parameters)
            {
                // InputOutput, Output and ReturnValue parameters are copied back.
                if (q.Direction == ParameterDirection.Input) continue;
                foreach (DBParameter p in parameters)
                    if (string.Equals(p.ParameterName, q.ParameterName, StringComparison.OrdinalIgnoreCase)) p.Value = q.Value;
            }
        }
    }
}
