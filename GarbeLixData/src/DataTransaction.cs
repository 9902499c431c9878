using log4net;

//==========================================================================
// Class:       DataTransaction
// Created:     2010-07-09
// 
// Abstract:    This is a proxy class that wraps the database transaction object
//              to simplify attaching commands to the transaction.
//==========================================================================
namespace GarbeLix.Data
{
    /// <summary>
    ///  DataTransaction object
    /// </summary>
    public class DataTransaction
    {
        /// <summary>
        /// One logger is shared by every DataTransaction instance and writes under this class's
        /// type name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DataTransaction));

        /// <summary>
        /// The connection that owns the transaction. Commit and Rollback both close it, so this
        /// wrapper ends the connection's use as well as the transaction's.
        /// </summary>
        internal DBConnection connection = null;
        internal System.Data.IDbTransaction transaction = null;

        //======================================================================
        // Constructor/Destructor
        //======================================================================

        #region Constructors

        //----------------------------------------------------------------------
        // Method:      DataTransaction     (Constructor)
        // Created:     2010-07-09
        //----------------------------------------------------------------------
        /// <summary>
        ///  Constructor for a new DataTransaction object.
        /// </summary>
        /// <param name="connection">the database connection</param>
        /// <param name="transaction">the database transaction</param>
        //----------------------------------------------------------------------
        internal DataTransaction(DBConnection connection, System.Data.IDbTransaction transaction)
        {
            // The logger formats both arguments with their own ToString, so the log shows whatever
            // text those types produce.
            log.DebugFormat("DataTransaction(connection={0},transaction={1})", connection, transaction);

            // Both references are stored as given and never checked here. A null in either one
            // only fails later, when Commit or Rollback is called.
            this.connection = connection;
            this.transaction = transaction;
        }

        #endregion

        //======================================================================
        // Methods
        //======================================================================

        #region Methods

        //----------------------------------------------------------------------
        // Method:      Rollback
        // Created:     2010-07-09
        //----------------------------------------------------------------------
        /// <summary>
        /// Abort a transaction if a command fails
        /// </summary>
        //----------------------------------------------------------------------
        public void Rollback()
        {
            // The rollback must run while the connection is still open, which is why it comes
            // before Close. If Rollback throws, Close is not reached and the connection stays
            // open.
            transaction.Rollback();
            // After this call the connection is closed, so this wrapper should not be used for
            // further commands.
            connection.Close();
        }

        //----------------------------------------------------------------------
        // Method:      Commit
        // Created:     2010-07-09
        //----------------------------------------------------------------------
        /// <summary>
        /// Complete a successful transaction
        /// </summary>
        //----------------------------------------------------------------------
        public void Commit()
        {
            // The commit happens before the close because the transaction needs the open
            // connection to finish. If Commit throws, Close is skipped and the caller still holds
            // an open connection, which it can then roll back.
            transaction.Commit();
            // Once the commit succeeds the connection is closed, so one DataTransaction covers
            // exactly one unit of work.
            connection.Close();
        }

        #endregion
    }
}
