/*
 * Sets up and maintains a SQL Server database. It creates the database, runs T-SQL scripts split
 * into batches at GO lines, adds and removes Windows logins and their database users, and reads
 * values through stored procedures. Init stores the server, database, credentials and
 * authentication mode in fields, and every other method builds its own connection string from
 * them, using SqlClient for DDL and the ODBC driver for the reads. Init and the private helpers
 * throw on failure. The public methods catch, log and return false with the message in sErr.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace QDBSetup
{
	class ModQuarUsers
	{
		/// <summary>
		/// Server the methods connect to. It goes into every connection string, both as Data Source
		/// for SqlClient and as Server for ODBC.
		/// </summary>
		string _sSrvName;
		/// <summary>
		/// Target database. Login and version work connects to master instead, while user, role,
		/// script and read work connects here.
		/// </summary>
		string _sDBName;
		/// <summary>
		/// SQL login name. It is only used when _bWinAuth is false, and Init turns null into an
		/// empty string.
		/// </summary>
		string _sSrvUser;
		string _sSrvPass;
		/// <summary>
		/// Selects integrated security (SSPI or Trusted_Connection) or the stored user and
		/// password, in every connection string the class builds.
		/// </summary>
		bool   _bWinAuth;
		/// <summary>
		/// Set only at the end of a successful Init. MSSQL2005RemoveUser, MSSQL2005CreateUser,
		/// GetSchemaVerUpper, ReadServers and ReadPendingEmls refuse to run while it is false.
		/// </summary>
		bool   _bInit = false;

		/// <summary>
		/// Validates and stores the connection settings. Unlike the public query methods, it
		/// rethrows after logging, so the caller sees the exception rather than a false result.
		/// </summary>
		public void Init(string sSrvName, string sDBName, string sSrvUser, string sSrvPass, bool bWinAuth)
		{
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::Init()");
				// Cleared first, so a failed second Init leaves the object uninitialized even if
				// an earlier Init succeeded.
				_bInit = false;
				if ((sSrvName==null) || (sDBName==null))
				{
					throw new ArgumentNullException("Invalid Parameter");
				}

				// The user name is only required for SQL authentication. With Windows
				// authentication both the user and the password may be null.
				if ((false==bWinAuth) && (null==sSrvUser))
				{
					throw new ArgumentNullException("Invalid Parameter");
				}

				_sSrvName = sSrvName;
				_sDBName  = sDBName;
				// Null becomes an empty string, so concatenating it into connection strings never
				// inserts the text of a null.
				_sSrvUser = (null!=sSrvUser)?sSrvUser:"";
				_sSrvPass = (null!=sSrvPass)?sSrvPass:"";
				_bWinAuth = bWinAuth;

				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Server Name:   " + _sSrvName);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Database Name: " + _sDBName );
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Windows Login: " + _bWinAuth.ToString() );
				_bInit = true;
			}
			catch(Exception ex)
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				throw;
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::Init()");
			}

		}


		/// <summary>
		/// Creates (bGrant true) or drops a server login on master for a Windows account. It has no
		/// catch, so a SqlException reaches the caller, which checks ex.Number to decide whether to
		/// tolerate it.
		/// </summary>
		private void MSSQL2005Login(string sAccount, bool bGrant)
		{
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::MSSQL2005Login('" + sAccount + "'," + bGrant.ToString() + ")");
				// Same connection-string shape as the other master connections. Only the
				// credentials part differs between the two authentication modes.
				using (SqlConnection cnn = new SqlConnection( _bWinAuth?"Data Source=" + _sSrvName + "; Initial Catalog=master; Integrated Security=SSPI;"
																	  :"Data Source=" + _sSrvName + "; Initial Catalog=master; User Id=" + _sSrvUser + "; Password=" + _sSrvPass + ";"))
				{
					cnn.Open();

					if (bGrant)
					{
						SqlCommand cmd = cnn.CreateCommand();
						cmd.CommandText = "CREATE LOGIN [@loginame] FROM WINDOWS;";
						// The name is spliced in as a bracketed identifier, because CREATE LOGIN
						// takes no parameter for it. Doubling "]" keeps the name inside the
						// brackets, so "DOMAIN\a]b" becomes "[DOMAIN\a]]b]".
						cmd.CommandText = cmd.CommandText.Replace("@loginame", sAccount.Replace("]", "]]"));
						// 300 seconds, the command timeout used by every command in this class.
						cmd.CommandTimeout = 300;
						cmd.ExecuteNonQuery();
					}
					else
					{
						SqlCommand cmd = cnn.CreateCommand();
						cmd.CommandText = "DROP LOGIN [@loginame];";
						cmd.CommandText = cmd.CommandText.Replace("@loginame", sAccount.Replace("]", "]]"));
						cmd.CommandTimeout = 300;
						cmd.ExecuteNonQuery();
					}
				}
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::MSSQL2005Login()");
			}
		}

		/// <summary>
		/// Creates or drops the database user in _sDBName. The user always has the same name as its
		/// login. On creation it is also added to role_garbelix_mod.
		/// </summary>
		private void MSSQL2005User(string sName, bool bGrant)
		{
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::MSSQL2005User('" + sName + "'," + bGrant.ToString() + ")");
				// Connects to the target database rather than master, because users and roles live
				// inside the database.
				using (SqlConnection cnn = new SqlConnection( _bWinAuth?"Data Source=" + _sSrvName + "; Initial Catalog=" + _sDBName + "; Integrated Security=SSPI;"
																	  :"Data Source=" + _sSrvName + "; Initial Catalog=" + _sDBName + "; User Id=" + _sSrvUser + "; Password=" + _sSrvPass + ";"))
				{
					cnn.Open();

					if (bGrant)
					{
						SqlCommand cmd = cnn.CreateCommand();
						cmd.CommandText = "CREATE USER [@username] FOR LOGIN [@loginame];";
						cmd.CommandText = cmd.CommandText.Replace("@username", sName.Replace("]", "]]"));
						// Both placeholders get the same escaped name, so the database user is
						// mapped to the login of the same name.
						cmd.CommandText = cmd.CommandText.Replace("@loginame", sName.Replace("]", "]]"));
						cmd.CommandTimeout = 300;
						cmd.ExecuteNonQuery();
						// Role membership is added in a second command on the same open
						// connection, after CREATE USER has succeeded. Here the name is passed as
						// a parameter, so it is not escaped.
						SqlCommand cmdRole = new SqlCommand("sp_addrolemember", cnn);
						cmdRole.CommandType = CommandType.StoredProcedure;
						cmdRole.CommandTimeout = 300;
						cmdRole.Parameters.Add("@rolename", SqlDbType.NVarChar).Value = "role_garbelix_mod";
						cmdRole.Parameters.Add("@membername", SqlDbType.NVarChar).Value = sName;
						cmdRole.ExecuteNonQuery();
					}
					else
					{	SqlCommand cmd = cnn.CreateCommand();
						cmd.CommandText = "DROP USER [@username];";
						cmd.CommandText = cmd.CommandText.Replace("@username", sName.Replace("]", "]]"));
						cmd.CommandTimeout = 300;
						cmd.ExecuteNonQuery();
					}
				}
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::MSSQL2005User()");
			}
		}


		/// <summary>
		/// Drops the database user and, when bDelLogin is true, the server login too. It returns
		/// false with the message in sErr on any failure.
		/// </summary>
		private bool MSSQL2005RemoveUser(string sName, bool bDelLogin, out string sErr)
		{
			bool bResult = false;
			try
			{
				sErr = "";
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::MSSQL2005RemoveUser()");
				// COMException is used only as a carrier for the message. The general catch below
				// turns it into a false result.
				if (false==_bInit) throw new COMException("Not Initialized.");

				try
				{
					MSSQL2005User(sName, false);
				}
				catch (SqlException ex)
				{
					// SQL error 15008 from the user drop is swallowed, so the login drop still
					// runs. Any other SQL error skips the login drop and returns false.
					if (15008!=ex.Number) throw;
				}

				// Runs after the user drop. If the login drop fails, the user is already gone.
				if (bDelLogin) MSSQL2005Login(sName, false);

				bResult = true;
			}
			catch (SqlException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "SQL EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Error:    " + ex.Number.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::MSSQL2005RemoveUser()");
			}
			return bResult;
		}

		/// <summary>
		/// Ensures the Windows login, the database user and its role membership exist. An existing
		/// login is reused, and an existing user is dropped and created again.
		/// </summary>
		private bool MSSQL2005CreateUser(string sName, out string sErr)
		{
			bool bResult = false;
			bool bReset = false;
			try
			{
				sErr = "";
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::MSSQL2005CreateUser()");
				if (false==_bInit) throw new COMException("Not Initialized.");

				try
				{
					MSSQL2005Login(sName, true);
				}
				catch (SqlException ex)
				{
					// SQL error 15025 from creating the login is tolerated, so the method goes on
					// to the user step with the login that already exists.
					if (15025!=ex.Number) throw;
				}

				try
				{
					MSSQL2005User(sName, true);
				}
				catch (SqlException ex)
				{
					// These two numbers mean the user already exists. The reset is deferred to
					// after the catch, so any failure in it reaches the outer handlers.
					if ((15023==ex.Number)||(15024==ex.Number))
					{
						Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_WRN, "User already exsits Error: " + ex.Number.ToString() + ". Recreating...");
						bReset = true;
					}
					else throw;
				}

				// Dropping and recreating, rather than keeping the old user, passes through
				// MSSQL2005User's grant path again, so role_garbelix_mod membership is added to
				// the new user.
				if (bReset)
				{
					MSSQL2005User(sName, false);
					MSSQL2005User(sName, true);
				}

				bResult = true;
			}
			catch (SqlException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "SQL EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Error:    " + ex.Number.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::MSSQL2005CreateUser()");
			}
			return bResult;
		}

		/// <summary>
		/// Reads the server's major version into iVer. It returns false, with iVer at 0, if the
		/// query fails or returns something other than an int.
		/// </summary>
		public bool MSSQLVersion(out int iVer, out string sErr)
		{
			bool bResult = false;
			object val = null;

			sErr = "";
			iVer = 0;
			Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::MSSQLVersion()");
			try
			{
				using (SqlConnection cnn = new SqlConnection( _bWinAuth?"Data Source=" + _sSrvName + "; Initial Catalog=master; Integrated Security=SSPI;"
																	  :"Data Source=" + _sSrvName + "; Initial Catalog=master; User Id=" + _sSrvUser + "; Password=" + _sSrvPass + ";"))
				{
					cnn.Open();

					// Dividing by 0x01000000 shifts the value right by 24 bits, keeping only its
					// top byte. A value of 0x0A000FA0, for example, yields 10.
					SqlCommand cmd = new SqlCommand("select @@microsoftversion / 0x01000000", cnn);
					cmd.CommandType = CommandType.Text;
					cmd.CommandTimeout = 300;
					val = cmd.ExecuteScalar();
				}

				// The exact type check excludes DBNull and other numeric types, which would
				// otherwise fail the cast.
				if ((null!=val)&&(typeof(int)==val.GetType()))
				{
					iVer = (int) val;
					bResult = true;
				}
			}
			catch (SqlException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "SQL EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Error:    " + ex.Number.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::MSSQLVersion() = " + iVer.ToString());
			}
			return bResult;
		}

		/// <summary>
		/// Tests whether an ODBC connection opens, to the target database when bDb is true and to
		/// master otherwise. Nothing is run on the connection.
		/// </summary>
		public bool MSSQLConnection(bool bDb, out string sErr)
		{
			bool bResult = false;
			sErr = "";
			Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::MSSQLConnection()");
			try
			{
				String strConn;
				if (bDb)
				{
					strConn = _bWinAuth?"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Trusted_Connection=Yes;"
									   :"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Uid=" + _sSrvUser + ";Pwd=" + _sSrvPass + ";";
				}
				else
				{
					strConn = _bWinAuth?"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=master; Trusted_Connection=Yes;"
									   :"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=master; Uid=" + _sSrvUser + ";Pwd=" + _sSrvPass + ";";
				}

				// The connection is disposed immediately, and reaching the next line means Open
				// succeeded.
				using (OdbcConnection cnn = new OdbcConnection(strConn))
				{
					cnn.Open();
				}

				bResult = true;
			}
			catch (OdbcException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "ODBC EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::MSSQLConnection() = " + bResult.ToString());
			}
			return bResult;
		}

		/// <summary>
		/// Calls ModeratorInfoGet and returns the absolute value of SchemaVer_Upper from the first
		/// row. An empty result still returns true, with ulVer 0.
		/// </summary>
		public bool GetSchemaVerUpper(out UInt64 ulVer, out string sErr)
		{
			bool bResult = false;
			OdbcConnection cnn = null;
			DataRow _CfgCurr;

			sErr = "";
			ulVer = 0;
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::GetSchemaVerUpper()");
				if (false==_bInit) throw new COMException("Not Initialized.");

				// The connection is kept in a variable declared outside try, so the finally block
				// can close it when an exception interrupts the work.
				cnn = new OdbcConnection(_bWinAuth?"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Trusted_Connection=Yes;"
												  :"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Uid=" + _sSrvUser + ";Pwd=" + _sSrvPass + ";");
				cnn.Open();
				OdbcDataAdapter cmdDA = new OdbcDataAdapter(new OdbcCommand("{CALL ModeratorInfoGet}", cnn)
																{CommandTimeout=300, 
																 CommandType = CommandType.StoredProcedure});
				
				DataSet odbCfg = new DataSet();
				// The table is built with typed columns before Fill, so the procedure's results
				// are loaded into these types by column name.
				DataTable odtCfgPnd = odbCfg.Tables.Add("Pending");
				odtCfgPnd.Columns.Add("ID",				typeof(string));
				odtCfgPnd.Columns.Add("SchemaVer_Upper",typeof(Int32));
				odtCfgPnd.Columns.Add("SchemaVer_Lower",typeof(Int32));
				odtCfgPnd.Columns.Add("ModVer_Upper",	typeof(Int32));
				odtCfgPnd.Columns.Add("ModVer_Lower",	typeof(Int32));
				odtCfgPnd.Columns.Add("Replica",		typeof(Boolean));
				odtCfgPnd.Columns.Add("Complete",		typeof(Boolean));
				cmdDA.Fill(odbCfg, "Pending");

				// The connection is closed and nulled once the data is loaded, so the finally
				// block does not close it again.
				cnn.Close();
				cnn = null;

				if (0!=odtCfgPnd.Rows.Count)
				{
					_CfgCurr = odtCfgPnd.Rows[0];
					// Math.Abs throws OverflowException for Int32.MinValue, and a DBNull value
					// fails the cast. Either one lands in the general catch and returns false.
					ulVer = (UInt32) Math.Abs((Int32) _CfgCurr["SchemaVer_Upper"]);
				}
				bResult = true;
			}
			catch (OdbcException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "ODBC EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				if (null!=cnn) cnn.Close();
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::GetSchemaVerUpper(" + ulVer.ToString() + ") = " + bResult.ToString());
			}

			return bResult;
		}

		/// <summary>
		/// Trims the name and removes a leading "imftsrv_" in any letter case, so " IMFTSRV_Alpha "
		/// becomes "Alpha". Names without the prefix are only trimmed.
		/// </summary>
		private string NameFromSrvQName(string sQName)
		{
			string rslt = sQName.Trim();
			if (rslt.StartsWith("imftsrv_",StringComparison.InvariantCultureIgnoreCase))
				rslt = rslt.Substring("imftsrv_".Length);
			return rslt;
		}

		/// <summary>
		/// Calls ServerGetAll and returns the listed server names joined with ", ". An empty result
		/// gives an empty string and true.
		/// </summary>
		public bool ReadServers(out string sServers, out string sErr)
		{
			bool bResult = false;
			OdbcConnection cnn = null;

			sErr = "";
			sServers = "";
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::ReadServers()");
				// Unlike the other checked methods, this one throws a plain Exception, which the
				// general catch handles the same way.
				if (false==_bInit) throw new Exception("Not Initialized.");

				cnn = new OdbcConnection(_bWinAuth?"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Trusted_Connection=Yes;"
												  :"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Uid=" + _sSrvUser + ";Pwd=" + _sSrvPass + ";");
				cnn.Open();
				OdbcDataAdapter cmdDASrv = new OdbcDataAdapter(new OdbcCommand("{CALL ServerGetAll}", cnn)
																	{CommandTimeout=300, 
																	 CommandType=CommandType.StoredProcedure});
				
				DataSet odbSrv = new DataSet();
				DataTable odtSrvPnd = odbSrv.Tables.Add("Pending");
				odtSrvPnd.Columns.Add("ID",					 typeof(Int32));
				odtSrvPnd.Columns.Add("SrvName",			 typeof(String));
				odtSrvPnd.Columns.Add("License",			 typeof(String));
				odtSrvPnd.Columns.Add("LastMaintenance",	 typeof(DateTime));
				odtSrvPnd.Columns.Add("LastAccess",			 typeof(DateTime));
				odtSrvPnd.Columns.Add("GarbeLixVer_Upper",	 typeof(Int32));
				odtSrvPnd.Columns.Add("GarbeLixVer_Lower",	 typeof(Int32));
				cmdDASrv.Fill(odbSrv, "Pending");

				cnn.Close();
				cnn = null;

				// Column positions are looked up once, outside the loop, instead of by name on
				// every row.
				int iID			= odtSrvPnd.Columns.IndexOf("ID");
				int iSrvName	= odtSrvPnd.Columns.IndexOf("SrvName"); 
				int iLicense	= odtSrvPnd.Columns.IndexOf("License"); 
				int iLastMaint	= odtSrvPnd.Columns.IndexOf("LastMaintenance");
				int iLastAccess	= odtSrvPnd.Columns.IndexOf("LastAccess");
				int iGarbeLixU	= odtSrvPnd.Columns.IndexOf("GarbeLixVer_Upper");
				int iGarbeLixL	= odtSrvPnd.Columns.IndexOf("GarbeLixVer_Lower");
				foreach (DataRow srvCurr in odtSrvPnd.Rows)
				{
					// Only servers with GarbeLixVer_Upper above 0 are listed. A DBNull in that
					// column, or in SrvName, throws and the whole call returns false.
					if (0<(Int32) srvCurr[iGarbeLixU])
					{
						string sName = NameFromSrvQName((String) srvCurr[iSrvName]);
						Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Server: " + sName);
						// Each name is appended with a separator except the first, so the names
						// "A" then "B" give "A, B".
						sServers = (0==sServers.Length)?sName:(sServers + ", " + sName);
					}
				}
				
				bResult = true;
			}
			catch (OdbcException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "ODBC EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				if (null!=cnn) cnn.Close();
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::ReadServers() = " + bResult.ToString());
			}
			
			return bResult;
		}

		/// <summary>
		/// Returns in iTotal the return value of the DecisionNoneTotal stored procedure.
		/// </summary>
		public bool ReadPendingEmls(out int iTotal, out string sErr)
		{
			bool bResult = false;

			sErr  = "";
			iTotal = 0;
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::ReadPendingEmls()");
				if (false==_bInit) throw new Exception("Not Initialized.");

				using (OdbcConnection cnn = new OdbcConnection(_bWinAuth?"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Trusted_Connection=Yes;"
																		:"Driver={ODBC Driver 13 for SQL Server};Server=" + _sSrvName + ";Database=" + _sDBName + "; Uid=" + _sSrvUser + ";Pwd=" + _sSrvPass + ";"))
				{
					cnn.Open();

					// In the ODBC call escape, "?" binds the first parameter added, which is
					// declared here as the return value.
					OdbcCommand cmdTotal = new OdbcCommand("{? = CALL DecisionNoneTotal}", cnn);
					cmdTotal.CommandTimeout = 300;
					cmdTotal.CommandType = CommandType.StoredProcedure;
					cmdTotal.Parameters.Add("@RETURN_VALUE", OdbcType.Int).Direction = ParameterDirection.ReturnValue;
					// The scalar result is discarded. The count is the procedure's return value,
					// which is filled in after execution.
					cmdTotal.ExecuteScalar();
					iTotal = (Int32) cmdTotal.Parameters[0].Value;
				}
				
				bResult = true;
			}
			catch (OdbcException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "ODBC EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::ReadPendingEmls(" + iTotal.ToString() + ") = " + bResult.ToString());
			}
			return bResult;
		}

		/// <summary>
		/// Versions below 9 return false with an empty sErr and create nothing. Any other version
		/// goes on to MSSQL2005CreateUser.
		/// </summary>
		public bool CreateUser(Int32 iVer, string sName, out string sErr)
		{
			sErr = "";
			return (iVer<9)?false:MSSQL2005CreateUser(sName, out sErr);
		}

		/// <summary>
		/// Creates the database on master with a fixed collation, then sets the size and growth of
		/// its data and log files. It does not check _bInit.
		/// </summary>
		public bool CreateDB(string sName, out string sErr)
		{
			bool bResult = false;

			sErr = "";
			Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::CreateDB('" + sName + "')");
			try
			{
				using (SqlConnection cnn = new SqlConnection(  _bWinAuth?"Data Source=" + _sSrvName + "; Initial Catalog=master; Integrated Security=SSPI;"
																	   :"Data Source=" + _sSrvName + "; Initial Catalog=master; User Id="          + _sSrvUser + "; Password="                + _sSrvPass + ";"))
				{
					cnn.Open();

					SqlCommand cmdCreate = cnn.CreateCommand();
					cmdCreate.CommandText = "CREATE DATABASE [@dbname] COLLATE SQL_Latin1_General_CP1_CI_AS;";
					cmdCreate.CommandText = cmdCreate.CommandText.Replace("@dbname", sName.Replace("]", "]]"));
					cmdCreate.CommandTimeout = 300;
					cmdCreate.ExecuteNonQuery();

					SqlCommand cmdModify = cnn.CreateCommand();
					// The MODIFY FILE steps rely on the default logical file names, which equal
					// the database name and that name plus "_log". Replace fills "@dbname_log"
					// too, so the database "Quar" gets the files [Quar] and [Quar_log].
					cmdModify.CommandText = "USE [@dbname]\r\nALTER DATABASE [@dbname] MODIFY FILE (NAME=[@dbname], SIZE=500MB, MAXSIZE=UNLIMITED, FILEGROWTH=20%);\r\nALTER DATABASE [@dbname] MODIFY FILE (NAME=[@dbname_log], SIZE=100MB, MAXSIZE=UNLIMITED, FILEGROWTH=20%);";
					// Every occurrence of the placeholder is replaced with the same escaped name,
					// including those in USE and in the file names.
					cmdModify.CommandText = cmdModify.CommandText.Replace("@dbname", sName.Replace("]", "]]"));
					cmdModify.CommandTimeout = 300;
					cmdModify.ExecuteNonQuery();

					bResult = true;
				}
			}
			catch (SqlException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "SQL EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Error:    " + ex.Number.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::CreateDB() = " + bResult.ToString());
			}
			return bResult;
		}

		/// <summary>
		/// Reads a T-SQL script line by line and runs each GO-separated batch on one connection to
		/// the target database. With bFailStop true, the first failing batch ends the run and
		/// returns false, and batches already run stay applied.
		/// </summary>
		public bool RunTSQL(Stream strm, bool bFailStop, out string sErr)
		{
			SqlCommand cmd;
			string sLine;
			StringBuilder TSQL = new StringBuilder();
			StreamReader srdr = null;
			bool bResult = false;

			sErr = "";
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::RunTSQL()");
				string strConn = _bWinAuth?"Data Source=" + _sSrvName + "; Initial Catalog=" + _sDBName + "; Integrated Security=SSPI;"
										  :"Data Source=" + _sSrvName + "; Initial Catalog=" + _sDBName + "; User Id=" + _sSrvUser + "; Password=" + _sSrvPass + ";";
				
				// The reader wraps the caller's stream. Lines are read in order, and each one is
				// logged before it is handled.
				srdr = new StreamReader(strm);
				using(SqlConnection cnn = new SqlConnection(strConn))
				{
					cnn.Open();
					sLine = srdr.ReadLine();
					while (null!=sLine)
					{
						Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, " > " + sLine);
						// Only a line that is exactly GO, in any letter case, ends a batch. GO
						// with extra spaces or other text on the line is appended to the batch
						// like any other line.
						if (0==String.Compare(sLine, "GO", true))
						{
							cmd = cnn.CreateCommand();
							cmd.CommandText = TSQL.ToString();
							try {cmd.ExecuteNonQuery();}
							catch(SqlException ex)
							{
								// With bFailStop false, a failing batch is logged as a warning and
								// the loop moves on to the next batch.
								if (bFailStop) throw;
								Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_WRN, ex.Message + "  Error Code: " + ex.Number.ToString());
							}
							// A new builder is started, so the next batch does not repeat the text
							// of the one just run.
							TSQL = new StringBuilder();
						}
						else
						{
							TSQL.AppendLine(sLine);
						}
						// Text after the last GO is collected and runs as a final batch once the
						// stream ends.
						sLine = srdr.ReadLine();
					}

					// Leftover text is only run if it contains more than whitespace, so trailing
					// blank lines after the last GO run nothing.
					if (0<TSQL.ToString().Trim().Length)
					{
						cmd = cnn.CreateCommand();
						cmd.CommandText = TSQL.ToString();
						try {cmd.ExecuteNonQuery();}
						catch(SqlException ex)
						{
							if (bFailStop) throw;
							Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_WRN, ex.Message + "  Error Code: " + ex.Number.ToString());
						}
					}

					bResult = true;
				}
			}
			catch (SqlException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "SQL EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Error:    " + ex.Number.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::RunTSQL()");
			}
			return bResult;
		}

		/// <summary>
		/// Lists the members of the role named in sRoles with sp_helprolemember and drops each as a
		/// database user. iVer is not read.
		/// </summary>
		public bool RemoveRoleMembers(int iVer, string sRoles, out string sErr)
		{
			SqlConnection cnn = null;
			bool bResult = false;

			sErr = "";
			try
			{
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin ModQuarUsers::RemoveRoleMembers('" + sRoles + "')");
				cnn = new SqlConnection( _bWinAuth?"Data Source=" + _sSrvName + "; Initial Catalog=" + _sDBName + "; Integrated Security=SSPI;"
												  :"Data Source=" + _sSrvName + "; Initial Catalog=" + _sDBName + "; User Id=" + _sSrvUser + "; Password=" + _sSrvPass + ";");
				cnn.Open();

				SqlCommand cmdHelp = new SqlCommand("sp_helprolemember", cnn);
				cmdHelp.CommandType = CommandType.StoredProcedure;
				cmdHelp.CommandTimeout = 300;
				// The return value parameter is added first, so Parameters[0] reads the
				// procedure's status after Fill.
				cmdHelp.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
				cmdHelp.Parameters.Add("@rolename", SqlDbType.NVarChar).Value = sRoles;

				SqlDataAdapter cmdDA = new SqlDataAdapter(cmdHelp);
				DataSet dsRoles = new DataSet();
				cmdDA.Fill(dsRoles);

				// A nonzero status from the procedure is turned into an exception, so the method
				// returns false before any user is dropped.
				if ((int) cmdHelp.Parameters[0].Value!=0)
					throw new Exception("sp_helprolemember failed");				
				
				// The listing connection is closed before the loop, because each drop in
				// MSSQL2005User opens its own connection.
				cnn.Close();
				cnn = null;

				if (0<dsRoles.Tables.Count)
				{
					foreach (Object rowCurr in dsRoles.Tables[0].Rows)
					{
						Object ocont = ((DataRow)rowCurr)["MemberName"];
						// The type check skips DBNull member names. A drop that throws ends the
						// loop, and users already dropped stay dropped.
						if ((null!=ocont)&&(typeof(string)==ocont.GetType()))
						{
							string sName = (string) ocont;
							Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Member: " + sName);
							MSSQL2005User(sName, false);
						}
					}
				}
				
				bResult = true;
			}
			catch (SqlException ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "SQL EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  HRESULT:  " + ex.ErrorCode.ToString());
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Error:    " + ex.Number.ToString());
			}
			catch(Exception ex)
			{
				sErr = ex.Message;
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "EXCEPTION!!");
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Message:  " + ex.Message);
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "  Source:   " + ex.Source);
			}
			finally
			{
				if (null!=cnn) cnn.Close();
				Program.m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready ModQuarUsers::RemoveRoleMembers() = " + bResult.ToString());
			}
			return bResult;
		}
	}
}
