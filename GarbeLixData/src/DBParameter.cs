/*
 * Wraps a provider-specific ADO.NET parameter, either an OdbcParameter or a SqlParameter, behind
 * IDbDataParameter, so calling code can build command parameters without referencing either
 * provider. Constructors come in pairs: one takes a DBProvider explicitly, the other reads
 * DBConnection.DefaultProvider. Each then creates the matching provider object and stores both
 * values in the two fields. Typed overloads pass Int as a placeholder provider type and then
 * assign the DbType, which the provider maps to its own type. Every property and ToString simply
 * reads or writes the wrapped object, so no other state is kept here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using log4net;

namespace GarbeLix.Data
{
    public class DBParameter : System.Data.IDbDataParameter
    {
        /// <summary>
        /// One logger is shared by all instances. Each constructor logs its arguments at debug
        /// level, including the value, before any provider object exists.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DBParameter));

        #region private variables
        /// <summary>
        /// Fixed at construction, either from the argument or from DBConnection.DefaultProvider as
        /// it stands at that moment, so a later change to the default does not affect parameters
        /// already built. Nothing in this class reads it after the constructor's switch.
        /// </summary>
        private DBProvider provider;
        /// <summary>
        /// The wrapped OdbcParameter or SqlParameter. It stays null if the provider value matches
        /// neither switch case, because no switch has a default branch, and any later property
        /// access or ToString then throws NullReferenceException.
        /// </summary>
        private System.Data.IDbDataParameter parameter;
        #endregion

        //==========================================================================
        // Constructors/Destructors
        //==========================================================================

        #region Constructors

        public DBParameter()
        {
            log.DebugFormat("DBParameter() - using default provider: {0}", provider);

            provider = DBConnection.DefaultProvider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    // An empty provider parameter, whose name, type, size and value are filled in
                    // later through the properties below.
                    parameter = new OdbcParameter();
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter();
                    break;
            }
        }

        public DBParameter(DBProvider provider)
        {
            log.DebugFormat("DBParameter(provider={0})", provider);

            this.provider = provider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter();
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter();
                    break;
            }
        }

        public DBParameter(string name, DbType dataType)
        {
            log.DebugFormat("DBParameter(name={0},dataType={1})", name, dataType);

            provider = DBConnection.DefaultProvider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    // The provider constructors take OdbcType or SqlDbType, not DbType, so Int is
                    // only a placeholder that the next line replaces. For example, DbType.String
                    // ends as OdbcType.NVarChar here and as SqlDbType.NVarChar in the SQL branch.
                    parameter = new OdbcParameter(name, OdbcType.Int);
                    // Setting DbType makes the provider map it to its own type, overwriting the
                    // placeholder. It has to follow the constructor, otherwise the parameter keeps
                    // the Int type.
                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int);
                    parameter.DbType = dataType;
                    break;
            }
        }

        public DBParameter(DBProvider provider, string name, DbType dataType)
        {
            log.DebugFormat("DBParameter(provider={0},name={1},dataType={2})", provider, name, dataType);

            this.provider = provider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, OdbcType.Int);
                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int);
                    parameter.DbType = dataType;
                    break;
            }
        }

        /// <summary>
        /// No type is given, so the provider infers it from the value: 42, an Int32, gives
        /// DbType.Int32 and, for SQL, SqlDbType.Int. A call whose second argument is a DbType binds
        /// to the (name, DbType) overload instead, since an enum is a better match than object.
        /// </summary>
        public DBParameter(string name, object value)
        {
            log.DebugFormat("DBParameter(name={0},value={1})", name, value);

            provider = DBConnection.DefaultProvider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, value);
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, value);
                    break;
            }
        }

        public DBParameter(DBProvider provider, string name, object value)
        {
            log.DebugFormat("DBParameter(provider={0},name={1},value={2})", provider, name, value);

            this.provider = provider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, value);
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, value);
                    break;
            }
        }

        public DBParameter(string name, DbType dataType, Int32 size)
        {
            log.DebugFormat("DBParameter(name={0},dataType={1},size={2})", name, dataType, size);

            provider = DBConnection.DefaultProvider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    // Size is the maximum length for variable-length types; for example, 50 with
                    // DbType.String limits the value to 50 characters. It is passed together with
                    // the placeholder type, which the next line replaces.
                    parameter = new OdbcParameter(name, OdbcType.Int, size);
                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size);
                    parameter.DbType = dataType;
                    break;
            }
        }

        public DBParameter(DBProvider provider, string name, DbType dataType, Int32 size)
        {
            log.DebugFormat("DBParameter(provider={0},name={1},dataType={2},size={3})",
                            provider, name, dataType, size);

            this.provider = provider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, OdbcType.Int, size);
                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size);
                    parameter.DbType = dataType;
                    break;
            }
        }

        public DBParameter(string name, DbType dataType, Int32 size, object value)
        {
            log.DebugFormat("DBParameter(name={0},dataType={1},size={2},value={3})",
                            name, dataType, size, value);

            provider = DBConnection.DefaultProvider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, OdbcType.Int, size);
                    parameter.DbType = dataType;
                    // Value is assigned only after DbType, so the explicit type set above is
                    // already in force when the value arrives.
                    parameter.Value = value;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size);
                    parameter.DbType = dataType;
                    parameter.Value = value;
                    break;
            }
        }

        public DBParameter(DBProvider provider, string name, DbType dataType, Int32 size, object value)
        {
            log.DebugFormat("DBParameter(provider={0},name={1},dataType={2},size={3},value={4})",
                            provider, name, dataType, size, value);

            this.provider = provider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, OdbcType.Int, size);
                    parameter.DbType = dataType;
                    parameter.Value = value;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size);
                    parameter.DbType = dataType;
                    parameter.Value = value;
                    break;
            }
        }

        /// <summary>
        /// srcColumn ties the parameter to a DataTable column, so a data adapter can fill the value
        /// from each row during an update.
        /// Private, so that a string value binds to the (name, type, size, object value) overload.
        /// </summary>
        private DBParameter(string name, DbType dataType, Int32 size, string srcColumn)
        {
            log.DebugFormat("DBParameter(name={0},dataType={1},size={2},srcColumn={3})",
                            name, dataType, size, srcColumn);

            provider = DBConnection.DefaultProvider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    // The srcColumn overload of the provider constructor sets SourceColumn, while
                    // SourceVersion keeps the provider's default of DataRowVersion.Current.
                    parameter = new OdbcParameter(name, OdbcType.Int, size, srcColumn);
                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size, srcColumn);
                    parameter.DbType = dataType;
                    break;
            }
        }

        /// <summary>
        /// Because string is a better match than object, a call with a DBProvider and a string
        /// fifth argument binds here and sets SourceColumn, not Value. To pass a string value with
        /// an explicit provider, cast it to object so that the value overload is chosen.
        /// </summary>
        public DBParameter(DBProvider provider, string name, DbType dataType, Int32 size, string srcColumn)
        {
            log.DebugFormat("DBParameter(provider={0},name={1},dataType={2},size={3},srcColumn={4})",
                            provider, name, dataType, size, srcColumn);

            this.provider = provider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, OdbcType.Int, size, srcColumn);
                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size, srcColumn);
                    parameter.DbType = dataType;
                    break;
            }
        }

        /// <summary>
        /// Sets every attribute in one call. Direction Output or InputOutput lets the executed
        /// command write a result back into Value, and precision 10 with scale 2 describes decimals
        /// up to 99999999.99.
        /// </summary>
        public DBParameter(string name, DbType dataType, Int32 size,
                            ParameterDirection direction,
                            bool isNullable, byte precision, byte scale,
                            string srcColumn, DataRowVersion srcVersion,
                            object value)
        {
            log.DebugFormat("DBParameter(name={0},dataType={1},size={2},direction={3},isNullable={4},precision={5},scale={6},srcColumn={7},srcVersion={8},value={9})",
                            name, dataType, size, direction, isNullable, precision, scale, srcColumn, srcVersion, value);

            provider = DBConnection.DefaultProvider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, OdbcType.Int, size, direction,
                                                  isNullable, precision, scale,
                                                  srcColumn, srcVersion, value);

                    // As in the shorter overloads, this replaces the Int placeholder given to the
                    // provider constructor above with the requested DbType.
                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size, direction,
                                                 isNullable, precision, scale,
                                                 srcColumn, srcVersion, value);

                    parameter.DbType = dataType;
                    break;
            }
        }

        public DBParameter(DBProvider provider, string name, DbType dataType, Int32 size,
                            ParameterDirection direction,
                            bool isNullable, byte precision, byte scale,
                            string srcColumn, DataRowVersion srcVersion,
                            object value)
        {
            log.DebugFormat("DBParameter(provider={0},name={1},dataType={2},size={3},direction={4},isNullable={5},precision={6},scale={7},srcColumn={8},srcVersion={9},value={10})",
                            provider, name, dataType, size, direction, isNullable, precision, scale, srcColumn, srcVersion, value);

            this.provider = provider;

            switch (provider)
            {
                case DBProvider.ODBC:
                    parameter = new OdbcParameter(name, OdbcType.Int, size, direction,
                                                  isNullable, precision, scale,
                                                  srcColumn, srcVersion, value);

                    parameter.DbType = dataType;
                    break;

                case DBProvider.SQL:
                    parameter = new SqlParameter(name, SqlDbType.Int, size, direction,
                                                 isNullable, precision, scale,
                                                 srcColumn, srcVersion, value);

                    parameter.DbType = dataType;
                    break;
            }
        }
        #endregion

        //==========================================================================
        // Properties
        //==========================================================================

        #region Properties

        public DbType DbType
        {
            // Returns the provider's current DbType. When none was set explicitly, this can be the
            // type the provider inferred from Value.
            get { return parameter.DbType; }
            set { parameter.DbType = value; }
        }

        public ParameterDirection Direction
        {
            get { return parameter.Direction; }
            set { parameter.Direction = value; }
        }

        public Boolean IsNullable
        {
            // Read-only, since IDataParameter declares only a getter. It is set only through the
            // two full constructors.
            get { return parameter.IsNullable; }
        }

        public String ParameterName
        {
            get { return parameter.ParameterName; }
            set { parameter.ParameterName = value; }
        }

        public Byte Precision
        {
            get { return parameter.Precision; }
            set { parameter.Precision = value; }
        }

        public Byte Scale
        {
            get { return parameter.Scale; }
            set { parameter.Scale = value; }
        }

        /// <summary>
        /// Meaningful mainly for variable-length types such as strings and binary data; for
        /// fixed-size types like Int32 it is usually left at 0.
        /// </summary>
        public Int32 Size
        {
            get { return parameter.Size; }
            set { parameter.Size = value; }
        }

        public String SourceColumn
        {
            get { return parameter.SourceColumn; }
            set { parameter.SourceColumn = value; }
        }

        public DataRowVersion SourceVersion
        {
            get { return parameter.SourceVersion; }
            set { parameter.SourceVersion = value; }
        }

        public Object Value
        {
            get { return parameter.Value; }
            // When no DbType was set explicitly, assigning Value lets the provider infer the type
            // from it, as in the (name, value) constructors.
            set { parameter.Value = value; }
        }

        public override string ToString()
        {
            // For example, name @id, value 7, DbType Int32 and size 0 give
            // name=@id,value=7,type=Int32,size=0. A null Value prints as an empty string between
            // the separators.
            return String.Format("name={0},value={1},type={2},size={3}", 
                                    parameter.ParameterName, parameter.Value,
                                    parameter.DbType, parameter.Size);
        }

        #endregion
    }
}
