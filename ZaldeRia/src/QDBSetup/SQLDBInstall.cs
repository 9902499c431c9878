/*
 * Carries out database setup steps against SQL Server through ModQuarUsers, which each public
 * method first initializes with the connection parameters. Each method runs an else-if chain in
 * which the first failing step sets a localized message from Program.m_res, and the details of
 * that step are appended afterwards. InstallNew, InstallOver, InstallNetworkAC and InstallAccount
 * return 0 on success and 1 on failure. InstallCheck returns how far the target got: server,
 * database, schema. InstallFull combines these calls: it reads settings from the configuration
 * file if none are given, validates the target with InstallCheck, dispatches to one install method
 * and then writes the settings back. GetNetworkAC and GetEmbeddedFile supply the account to grant
 * and the embedded SQL scripts.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Principal;

using ZaldeRia.Diagnostics;

namespace QDBSetup
{
	class SQLDBInstall
	{
		/// <summary>
		/// Builds the fully qualified host name, e.g. host pc1 and domain corp.local give
		/// pc1.corp.local; with no domain, only the host name is returned.
		/// </summary>
		private static String LocalDnsName()
		{
			System.Net.NetworkInformation.IPGlobalProperties p =
				System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
			return ( p.DomainName.Length > 0 ) ? p.HostName + "." + p.DomainName : p.HostName;
		}

		/// <summary>
		/// Translates the Network Service well-known SID so the name matches the Windows display
		/// language; if translation throws, the English name set beforehand is kept and a warning
		/// is logged.
		/// </summary>
		private String NetworkServiceName() 
		{

			String sRes = "NT Authority\\Network Service";
			try 
			{
				NTAccount ac = (NTAccount) (
					new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null) ).
					Translate( typeof(NTAccount) );
				sRes = ac.Value;
			}
			catch 
			{
				Program.m_log.LogMessage( LogType.WDEV_WRN,
					"Unable to determine Network Service account name. Will use the one for English locale.");
			}

			Program.m_log.LogMessage( LogType.WDEV_INF, "Network Service Account Name: " + sRes);
			return sRes;
		}

		/// <summary>
		/// Chooses the account SQL Server sees when this machine connects under Network Service:
		/// the local Network Service account when the server runs on this machine, otherwise this
		/// computer's machine account. Returns false with the exception message in sErr on failure.
		/// </summary>
		private bool
		GetNetworkAC(String sSQLSrv, out String sAccount, out String sErr)
		{
			bool bRes = false;
			int iResult = 0;
			int slash = -1;
			
			sErr = "";
			sAccount = "";
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin GetNetworkAC()");

			try 
			{
				String sMachine, sDomain;
				
				iResult = MyNetUtil.GetNetBiosNames(out sMachine, out sDomain);
				if( iResult != 0 )
				{
					// A non-zero result from the NetBIOS lookup is wrapped in Win32Exception, so
					// its message describes the system error code and goes through the common
					// catch.
					throw new Win32Exception(iResult);
				}

				Program.m_log.LogMessage( LogType.WDEV_INF, "Machine: " + sMachine);
				Program.m_log.LogMessage( LogType.WDEV_INF, "Domain:  " + sDomain);

				String sSrvName = sSQLSrv.Trim();
				// The instance name after a backslash is dropped, so PC1\SQLEXPRESS is compared as
				// PC1.
				slash = sSrvName.IndexOf('\\');
				if( slash != -1 )
				{
					sSrvName = sSrvName.Remove(slash);
				}
				// The comparison ignores case. The bare NetBIOS name, ".", "localhost", a loopback
				// address or this machine's fully qualified name count as local. Other names and
				// addresses fall through to the computer account.
				System.Net.IPAddress ip;
				if( String.Compare(sSrvName, sMachine, true) == 0
				 || String.Compare(sSrvName, ".", true) == 0
				 || String.Compare(sSrvName, "localhost", true) == 0
				 || ( System.Net.IPAddress.TryParse(sSrvName, out ip) && System.Net.IPAddress.IsLoopback(ip) )
				 || String.Compare(sSrvName, LocalDnsName(), true) == 0 )
				{
					sAccount = NetworkServiceName();
				}
				else
				{
					// A remote server sees this machine's Network Service as its computer account,
					// written domain\machine$, for example CORP\PC1$.
					sAccount = sDomain + "\\" + sMachine + "$";
				}

				bRes = true;
			}
			catch( Exception ex )
			{
				sErr = ex.Message;
				Program.m_log.LogMessage( LogType.WDEV_ERR, "Exception: " + ex.Message);
				if( ex.InnerException != null )
					Program.m_log.LogMessage( LogType.WDEV_ERR, "INNER Exception: " + ex.InnerException.Message);
			}
			finally
			{
				Program.m_log.LogMessage( LogType.WDEV_INF, "Ready GetNetworkAC() = " + bRes.ToString());
			}
			return bRes;
		}

		/// <summary>
		/// Loads the named assembly and opens the resource named assembly.file, e.g.
		/// QDBSetup.sql2005_create.sql. A missing resource, reported by GetManifestResourceStream
		/// as null, is turned into an exception so both failures share one error path.
		/// </summary>
		private bool
		GetEmbeddedFile(String assemblyName, String fileName, out Stream strm, out String sErr)
		{
			bool bRes = false;

			sErr = "";
			strm = null;
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin GetEmbeddedFile('" + assemblyName + "','" + fileName + "')");

			try 
			{
				System.Reflection.Assembly asm = System.Reflection.Assembly.Load(assemblyName);
				strm = asm.GetManifestResourceStream(assemblyName+"."+fileName);
				if( strm == null )
				{
					throw new Exception("Could not locate embedded resource '" + fileName + "' in assembly '" + assemblyName + "'");
				}

				bRes = true;
			}
			catch( Exception ex )
			{
				sErr = ex.Message;
				Program.m_log.LogMessage( LogType.WDEV_ERR, "Exception: " + ex.Message);
				if( ex.InnerException != null )
					Program.m_log.LogMessage( LogType.WDEV_ERR, "INNER Exception: " + ex.InnerException.Message);
			}
			finally
			{
				Program.m_log.LogMessage( LogType.WDEV_INF, "Ready GetEmbeddedFile() = " + bRes.ToString());
			}
			return bRes;
		}

		
		/// <summary>
		/// Grants database access to this machine: checks the server version, resolves the account
		/// with GetNetworkAC and creates a user for it.
		/// </summary>
		public int 
		InstallNetworkAC(String sSrvName, String sDBName, String sSrvUser, String sSrvPass, bool bWinAuth, out String sErr)
		{
			int iRet = 0;						// Success
			int iServerVersion = 0;
			String sMachine, sDetails;
			ModQuarUsers qusers = new ModQuarUsers();

			// The result stays 1 unless every step of the chain below succeeds; the first failing
			// step picks the error message and leaves its details in sDetails.
			iRet = 1;
			sErr = "";
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin SQLDBInstall::InstallNetworkAC()");
			qusers.Init(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth);

			if( !qusers.MSSQLVersion(out iServerVersion, out sDetails) )
			{
				sErr = Program.m_res["ERRGetSQLVer"].Value;
			}
			else if( iServerVersion < 9 )
			{
				// Major versions below 9 are rejected, with the version number appended to the
				// message.
				sErr = Program.m_res["ERRVerNotSupp"].Value + " " + iServerVersion.ToString();
			}
			else if( !GetNetworkAC(sSrvName, out sMachine, out sDetails) )
			{
				sErr = Program.m_res["ERRGetNetAc"].Value;
			}
			else if( !qusers.CreateUser(iServerVersion, sMachine, out sDetails) )
			{
				sErr = Program.m_res["ERRCreateAc"].Value + " " + sMachine;
			}
			else
			{
				iRet = 0;
			}

			// sDetails holds the output of the last call made, which is the failing one, so its
			// text is appended below the localized message; an empty detail adds nothing.
			if( iRet != 0 && sDetails != "")
			{
				sErr = sErr + "\r\n\r\n" + Program.m_res["ERRDetails"].Value + " " + sDetails;
			}
			Program.m_log.LogMessage( LogType.WDEV_INF, "Ready SQLDBInstall::InstallNetworkAC() = " + iRet.ToString());
			return iRet;
		}


		/// <summary>
		/// Same chain as InstallNetworkAC, but grants the account given by the caller instead of
		/// resolving this machine's account.
		/// </summary>
		public int 
		InstallAccount(String sAccount, String sSrvName, String sDBName, String sSrvUser, String sSrvPass, bool bWinAuth, out String sErr)
		{
			int iRet = 0;						// Success
			int iServerVersion = 0;
			String sDetails;
			ModQuarUsers qusers = new ModQuarUsers();

			iRet = 1;
			sErr = "";
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin SQLDBInstall::InstallAccount()");
			qusers.Init(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth);

			if( !qusers.MSSQLVersion(out iServerVersion, out sDetails) )
			{
				sErr = Program.m_res["ERRGetSQLVer"].Value;
			}
			else if( iServerVersion < 9 )
			{
				sErr = Program.m_res["ERRVerNotSupp"].Value + " " + iServerVersion.ToString();
			}
			else if( !qusers.CreateUser(iServerVersion, sAccount, out sDetails) )
			{
				sErr = Program.m_res["ERRCreateAc"].Value + " " + sAccount;
			}
			else
			{
				iRet = 0;
			}

			if( iRet != 0 && sDetails != "")
			{
				sErr = sErr + "\r\n\r\n" + Program.m_res["ERRDetails"].Value + " " + sDetails;
			}
			Program.m_log.LogMessage( LogType.WDEV_INF, "Ready SQLDBInstall::InstallAccount() = " + iRet.ToString());
			return iRet;
		}


		/// <summary>
		/// Creates the database, runs the embedded creation script and then grants this machine
		/// access. A failure stops the chain at that step and leaves in place whatever earlier
		/// steps already did.
		/// </summary>
		public int
		InstallNew(String sSrvName, String sDBName, String sSrvUser, String sSrvPass, bool bWinAuth, out String sErr)
		{
			int iRet = 0;						// Success
			int iServerVersion = 0;
			String sDetails, sMachine;
			Stream tsqlstrm = null;
			ModQuarUsers qusers = new ModQuarUsers();

			iRet = 1;
			sErr = "";
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin SQLDBInstall::InstallNew()");
			qusers.Init(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth);

			// Get version
			if( !qusers.MSSQLVersion(out iServerVersion, out sDetails) )
			{
				sErr = Program.m_res["ERRGetSQLVer"].Value;
			}
			else if( iServerVersion < 9 )
			{
				sErr = Program.m_res["ERRVerNotSupp"].Value + " " + iServerVersion.ToString();
			}
			// Create database
			else if( !qusers.CreateDB(sDBName, out sDetails) )
			{
				sErr = Program.m_res["ERRCreateDB"].Value + " " + sDBName;
			}
			else if( iServerVersion >= 9
			 && !GetEmbeddedFile("QDBSetup", "sql2005_create.sql", out tsqlstrm, out sDetails) )
			{
				sErr = Program.m_res["ERRLoadRsrc"].Value + " sql2005_create.sql";
			}
			else if( !qusers.RunTSQL(tsqlstrm, true, out sDetails) )
			{
				sErr = Program.m_res["ERRInstallDB"].Value;
			}
			// Create access for this machine
			else if( !GetNetworkAC(sSrvName, out sMachine, out sDetails) )
			{
				sErr = Program.m_res["ERRGetNetAc"].Value;
			}
			else if( !qusers.CreateUser(iServerVersion, sMachine, out sDetails) )
			{
				sErr = Program.m_res["ERRCreateAc"].Value + " " + sMachine;
			}
			else
			{
				iRet = 0;
			}

			if( iRet != 0 && sDetails != "")
			{
				sErr = sErr + "\r\n\r\n" + Program.m_res["ERRDetails"].Value + " " + sDetails;
			}
			Program.m_log.LogMessage( LogType.WDEV_INF, "Ready SQLDBInstall::InstallNew() = " + iRet.ToString());
			return iRet;
		}


		/// <summary>
		/// Rebuilds an existing database: it removes the members of both application roles, runs
		/// the embedded drop script and then the creation script, and grants this machine access.
		/// </summary>
		public int
		InstallOver(String sSrvName, String sDBName, String sSrvUser, String sSrvPass, bool bWinAuth, out String sErr)
		{
			int iRet = 0;						// Success
			int iServerVersion = 0;
			String sDetails, sMachine;
			Stream tsqlstrm = null;
			ModQuarUsers qusers = new ModQuarUsers();

			iRet = 1;
			sErr = "";
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin SQLDBInstall::InstallOver()");
			qusers.Init(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth);

			// Get version
			if( !qusers.MSSQLVersion(out iServerVersion, out sDetails) )
			{
				sErr = Program.m_res["ERRGetSQLVer"].Value;
			}
			else if( iServerVersion < 9 )
			{
				sErr = Program.m_res["ERRVerNotSupp"].Value + " " + iServerVersion.ToString();
			}
			else
			{
				// Clear alien access
				qusers.RemoveRoleMembers(iServerVersion, "role_garbelix_mod", out sDetails);
				qusers.RemoveRoleMembers(iServerVersion, "role_garbelix_server", out sDetails);
				// The results of both role removals are ignored, and clearing sDetails keeps their
				// text out of any later error message.
				sDetails = "";

				// Invalidate DB
				if( iServerVersion >= 9
				 && !GetEmbeddedFile("QDBSetup", "sql2005_drop.sql", out tsqlstrm, out sDetails) )
				{
					sErr = Program.m_res["ERRLoadRsrc"].Value + " sql2005_drop.sql";
				}
				else if( !qusers.RunTSQL(tsqlstrm, false, out sDetails) )
				{
					sErr = Program.m_res["ERRClearDB"].Value;
				}
				// Overwrite database
				else if( iServerVersion >= 9
				 && !GetEmbeddedFile("QDBSetup", "sql2005_create.sql", out tsqlstrm, out sDetails) )
				{
					sErr = Program.m_res["ERRLoadRsrc"].Value + " sql2005_create.sql";
				}
				else if( !qusers.RunTSQL(tsqlstrm, true, out sDetails) )
				{
					sErr = Program.m_res["ERRInstallDB"].Value;
				}
				// Create access for this machine
				else if( !GetNetworkAC(sSrvName, out sMachine, out sDetails) )
				{
					sErr = Program.m_res["ERRGetNetAc"].Value;
				}
				else if( !qusers.CreateUser(iServerVersion, sMachine, out sDetails) )
				{
					sErr = Program.m_res["ERRCreateAc"].Value + " " + sMachine;
				}
				else
				{
					iRet = 0;
				}
			}

			if( iRet != 0 && sDetails != "")
			{
				sErr = sErr + "\r\n\r\n" + Program.m_res["ERRDetails"].Value + " " + sDetails;
			}
			Program.m_log.LogMessage( LogType.WDEV_INF, "Ready SQLDBInstall::InstallOver() = " + iRet.ToString());
			return iRet;
		}


		/// <summary>
		/// Raises detect stage by stage. It stays DBSRVFAIL if the server can't be reached, its
		/// version can't be read, or the version is below 9. DBFAIL means the database can't be
		/// opened, VERFAIL means the schema version can't be read or differs from 5, and VEROK
		/// means all checks passed. detect is set before each stage's test, so a failure returns
		/// the stage reached. Example: a reachable version 10 server whose database can't be opened
		/// gives DBFAIL.
		/// </summary>
		public QDETECT 
		InstallCheck(String sSrvName, String sDBName, String sSrvUser, String sSrvPass, bool bWinAuth, out String sErr)
		{
			QDETECT detect = QDETECT.VEROK;		// Schema is correct
			int iServerVersion = 0;
			ulong schmver = 0;
			String sDetails;
			ModQuarUsers qusers = new ModQuarUsers();

			sErr = "";
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin SQLDBInstall::InstallCheck()");
			qusers.Init(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth);

			// Check if db connection to the server works
			detect = QDETECT.DBSRVFAIL;			// Server does not exist
			if( !qusers.MSSQLConnection(false, out sDetails) )
			{
				sErr = Program.m_res["ERRDBSrvConnect"].Value;
			}
			// Get SQL Server version
			else if( !qusers.MSSQLVersion(out iServerVersion, out sDetails) )
			{
				sErr = Program.m_res["ERRGetSQLVer"].Value;
			}
			else if( iServerVersion < 9 )
			{
				sErr = Program.m_res["ERRVerNotSupp"].Value + " " + iServerVersion.ToString();
			}
			else
			{
				// Check if DB connection to the database works
				detect = QDETECT.DBFAIL;			// Database doesn't exist
				if( !qusers.MSSQLConnection(true, out sDetails) )
				{
					sErr = Program.m_res["ERRDBConnect"].Value;
				}
				else
				{
					// Check if schema version is correct
					detect = QDETECT.VERFAIL;			// Schema version mismatch
					// Only an upper schema version of exactly 5 is accepted; a failed read is
					// treated the same as a mismatch.
					if( !qusers.GetSchemaVerUpper(out schmver, out sDetails) || schmver != 5 )
					{
						sErr = Program.m_res["ERRQuarDBVer"].Value;
					}
					else
					{
						detect = QDETECT.VEROK;				// Schema is correct
					}
				}
			}

			if( detect != QDETECT.VEROK && sDetails != "")
			{
				sErr = sErr + "\r\n\r\n" + Program.m_res["ERRDetails"].Value + " " + sDetails;
			}
			Program.m_log.LogMessage( LogType.WDEV_INF, "Ready SQLDBInstall::InstallCheck() = " + detect.ToString());
			return detect;
		}


		/// <summary>
		/// Drives a complete install. It takes connection settings from the arguments or, when
		/// sSrvName is null, from the production configuration file, and classifies the target with
		/// InstallCheck. It rejects states that don't fit the operation, runs the install step, and
		/// on success saves the server and database to the configuration file.
		/// </summary>
		public int
		InstallFull(INST_OPTYPE type, String sSrvName, String sDBName, String sSrvUser, String sSrvPass, bool bWinAuth, out String sErr)
		{
			int iRet = 0;						// Success
			String sDetails = "";
			ModQuarUsers qusers = new ModQuarUsers();
			ModConfig cfgnew = new ModConfig();
			// Null when the module's own path can't be found; the configuration file is located
			// relative to the executable.
			String cfgprod = Program.RelativeFilePath( ModConfig.WDEV_WWWCFG_DIR + ModConfig.FILE_PRODUCTION_CFG );

			iRet = 1;
			sErr = "";
			Program.m_log.LogMessage( LogType.WDEV_INF, "Begin SQLDBInstall::InstallFull(" + type.ToString() + ")");

			if( cfgprod == null )
			{
				sErr = Program.m_res["ERRCfgFilePath"].Value;
			}
			// Read config values
			else if( sSrvName == null
			 && !cfgnew.ReadConfig(cfgprod) )
			{
				sErr = Program.m_res["ERRReadingCfg"].Value; 
			}
			else
			{
				if( sSrvName == null )
				{
					sSrvName = cfgnew.DBServer;
					sDBName = cfgnew.DBCatalog;
					sSrvUser = cfgnew.DBUser;
					sSrvPass = cfgnew.DBPass;
					bWinAuth = cfgnew.WinAuth;
				}

				// Check server connection and existence of database
				QDETECT detect = InstallCheck(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth, out sDetails);
				// Preconditions per operation: attach needs a correct schema, overwrite needs an
				// existing database with any schema, and new needs the database to be missing.
				// Example: InstNew against a database with a wrong schema gets VERFAIL and fails
				// as already existing.
				if( detect == QDETECT.DBSRVFAIL )
				{
					sErr = sDetails;
					sDetails = ""; // InstallCheck set a complete message
				}
				else if( type == INST_OPTYPE.INSTATTACH
				 && detect != QDETECT.VEROK )
				{
					sErr = Program.m_res["ERRUnableToAttach"].Value + " " + sDBName;
				}
				else if( type == INST_OPTYPE.INSTOVR
				 && detect == QDETECT.DBFAIL )
				{
					sErr = Program.m_res["ERRUnableToOverwrite"].Value + " " + sDBName;
				}
				else if( type == INST_OPTYPE.INSTNEW
				 && detect != QDETECT.DBFAIL )
				{
					sErr = Program.m_res["ERRDBAlreadyExists"].Value;
				}
				else
				{
					// Drops InstallCheck's detail so it is not appended after the install step,
					// which adds its own details to sErr.
					sDetails = "";
					// Install the DB
					switch(type)
					{
					case INST_OPTYPE.INSTNEW:
						iRet = InstallNew(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth, out sErr);
						break;
					case INST_OPTYPE.INSTOVR:
						// With a correct schema, the user is warned specifically about pending
						// emails and registered servers when there are any; otherwise only a
						// general data-loss warning is shown. Answering No to any prompt leaves
						// iRet at 1 with the aborted message.
						if( detect == QDETECT.VEROK )
						{
							String servers = "";
							int tot_emls = 0;

							qusers.Init(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth);
							if( qusers.ReadPendingEmls(out tot_emls, out sDetails) && tot_emls > 0 )
							{
								if( MessageBox.Show(Program.m_res["WRNEmailLoss"].Value + " " + tot_emls.ToString(),
									Program.m_res["AppName"].Value,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Warning)
									== DialogResult.No )
								{
									sErr = Program.m_res["ERRUserAborted"].Value;
									// break leaves the switch and skips InstallOver.
									break;
								}
							}
						
							if( qusers.ReadServers(out servers, out sDetails) && servers.Length > 0 )
							{
								if( MessageBox.Show(Program.m_res["WRNRegistrationLoss"].Value + " " + servers,
									Program.m_res["AppName"].Value,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Warning)
									== DialogResult.No )
								{
									sErr = Program.m_res["ERRUserAborted"].Value;
									break;
								}
							}

							iRet = InstallOver(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth, out sErr);
						}
						else
						{
							if( MessageBox.Show(Program.m_res["WRNDataLoss"].Value,
								Program.m_res["AppName"].Value,
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning)
								== DialogResult.No )
							{
								sErr = Program.m_res["ERRUserAborted"].Value;
							}
							else
							{
								iRet = InstallOver(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth, out sErr);
							}
						}
						break;
					case INST_OPTYPE.INSTATTACH:
					default:
						iRet = InstallNetworkAC(sSrvName, sDBName, sSrvUser, sSrvPass, bWinAuth, out sErr);
						break;
					}

					if( iRet == 0 )
					{
						// Write config values
						iRet = 1;		// Back to failure
						// The file is read again so its other settings are kept; the return value
						// is ignored, so a failed read does not stop the write.
						cfgnew.ReadConfig( cfgprod );
						cfgnew.DBServer = sSrvName;
						cfgnew.DBCatalog = sDBName;
						// Saved settings always use Windows authentication with no user or
						// password, whatever credentials the install itself ran with.
						cfgnew.DBUser = "";
						cfgnew.DBPass = "";
						cfgnew.WinAuth = true;

						if( !cfgnew.WriteConfig(cfgprod) )
						{
							sErr = Program.m_res["ERRWritingCfg"].Value; 
						}
						else
						{
							iRet = 0;
						}
					}

				}
			}

			if( iRet != 0 && sDetails != "")
			{
				sErr = sErr + "\r\n\r\n" + Program.m_res["ERRDetails"].Value + " " + sDetails;
			}
			Program.m_log.LogMessage( LogType.WDEV_INF, "Ready SQLDBInstall::InstallFull() = " + iRet.ToString());
			return iRet;
		}



	}
}
