/*
 * Entry point of a setup tool that prepares a SQL Server database, either from command-line
 * switches or, with no arguments, through a wizard. Main matches the first argument
 * case-insensitively against the dash or slash forms of InstNew, InstOvr, InstChk, InstNet,
 * InstUsr and Full, and passes the remaining arguments to one SQLDBInstall method. The argument
 * count decides between Windows authentication and an explicit user and password. A result of 1
 * shows the error text in a message box and becomes the exit code. The static log, string table
 * and path helpers are shared with SQLDBInstall.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Threading ;
using System.Resources ;
using System.IO ;

using Microsoft.Win32;
using ZaldeRia.Diagnostics;
using ZaldeRia.Data;

namespace QDBSetup
{
	class Program
	{
		/// <summary>
		/// Used by SQLDBInstall for all progress and error messages; built from the module path
		/// returned by ModuleFileName, which can be null.
		/// </summary>
		public static LogHelper		m_log = new LogHelper(ModuleFileName(), true, true);
		/// <summary>
		/// Localized message strings looked up by key, such as AppUsage, AppName and the ERR and
		/// WRN keys used by SQLDBInstall.
		/// </summary>
		public static IniSection m_res = IniConfig.FormStrings["QDBSetup"];


		// single instance stuff
		private static Mutex s_singleinstance = null ;

		// parameters form external call
		public static String _sSrvName = "";
		public static String _sDBName = "";
		public static String _sSrvUser = "";
		public static String _sSrvPass = "";
		public static String _sMELSALIASrv = "";
		public static String _sFinalErr = "";

		public static int _iTotEml = 0;
		public static bool _bWinAuth = true;
		/// <summary>
		/// Starts at DBSRVFAIL and INSTATTACH, the same values InstallCheck and the Full branch of
		/// Main begin with.
		/// </summary>
		public static QDETECT _detect = QDETECT.DBSRVFAIL;
		public static INST_OPTYPE _optype = INST_OPTYPE.INSTATTACH;



		[STAThread]
		static int Main(string[] args)
		{
			int iRet = 0;
			String sErr = "";
			SQLDBInstall install = new SQLDBInstall();


			// Three arguments (switch, server, database) select Windows authentication; five add a
			// SQL user and password and pass false for Windows authentication.
			if( (args.Length == 3 || args.Length == 5)
			 && (String.Compare( args[0], "-InstNew", true) == 0 || String.Compare( args[0], "/InstNew", true) == 0) )
			{
				iRet = (args.Length == 3) ? 
					install.InstallNew(args[1], args[2], "", "", true, out sErr) :
					install.InstallNew(args[1], args[2], args[3], args[4], false, out sErr);
			}
			else if( (args.Length == 3 || args.Length == 5)
			 && (String.Compare( args[0], "-InstOvr", true) == 0 || String.Compare( args[0], "/InstOvr", true) == 0) )
			{
				iRet = (args.Length == 3) ? 
					install.InstallOver(args[1], args[2], "", "", true, out sErr) :
					install.InstallOver(args[1], args[2], args[3], args[4], false, out sErr);
			}
			else if( (args.Length == 3 || args.Length == 5)
			 && (String.Compare( args[0], "-InstChk", true) == 0 || String.Compare( args[0], "/InstChk", true) == 0) )
			{
				QDETECT result;

				result = (args.Length == 3) ? 
					install.InstallCheck(args[1], args[2], "", "", true, out sErr) :
					install.InstallCheck(args[1], args[2], args[3], args[4], false, out sErr);

				// InstallCheck yields a detection level, not an exit code; only a correct schema
				// counts as success, so a missing server, a missing database or a wrong schema all
				// exit with 1.
				iRet = (result == QDETECT.VEROK) ? 0 : 1;
			}
			else if( (args.Length == 3 || args.Length == 5)
			 && (String.Compare( args[0], "-InstNet", true) == 0 || String.Compare( args[0], "/InstNet", true) == 0) )
			{
				iRet = (args.Length == 3) ? 
					install.InstallNetworkAC(args[1], args[2], "", "", true, out sErr) :
					install.InstallNetworkAC(args[1], args[2], args[3], args[4], false, out sErr);
			}
			else if( (args.Length == 4 || args.Length == 6)
			 && (String.Compare( args[0], "-InstUsr", true) == 0 || String.Compare( args[0], "/InstUsr", true) == 0) )
			{
				// InstUsr takes one extra leading argument, the account to grant, so its counts
				// are four and six.
				iRet = (args.Length == 4) ? 
					install.InstallAccount(args[1], args[2], args[3], "", "", true, out sErr) :
					install.InstallAccount(args[1], args[2], args[3], args[4], args[5], false, out sErr);
			}
			else if( (args.Length == 2  || args.Length == 4  || args.Length == 6)
			 && (String.Compare( args[0], "-Full", true) == 0 || String.Compare( args[0], "/Full", true) == 0) )
			{
				// Full accepts 2, 4 or 6 arguments: the operation switch alone, or followed by
				// server and database, or by server, database, user and password.
				INST_OPTYPE type = INST_OPTYPE.INSTATTACH;
				// Set type of operation
				if( String.Compare( args[1], "-InstNew", true) == 0 || String.Compare( args[1], "/InstNew", true) == 0 )
					type = INST_OPTYPE.INSTNEW;
				else if( String.Compare( args[1], "-InstOvr", true) == 0 || String.Compare( args[1], "/InstOvr", true) == 0 )
					type = INST_OPTYPE.INSTOVR;
				else if( String.Compare( args[1], "-InstNet", true) == 0 || String.Compare( args[1], "/InstNet", true) == 0 )
					type = INST_OPTYPE.INSTATTACH;
				else
				{
					sErr = m_res["AppUsage"].Value;
					// The string table stores line breaks as literal two-character escapes, which
					// are turned into real CR LF pairs here.
					sErr = sErr.Replace("\\r\\n", "\r\n");
					iRet = 1;
				}

				if( iRet == 0 )
				{
					// Call functions
					if( args.Length == 2 )
					{
						// A null server makes InstallFull take all connection settings from the
						// production configuration file.
						iRet = install.InstallFull(type, null, null, null, null, false, out sErr);
					}
					else if( args.Length == 4 )
					{
						iRet = install.InstallFull(type, args[2], args[3], "", "", true, out sErr);
					}
					else if( args.Length == 6 )
					{
						iRet = install.InstallFull(type, args[2], args[3], args[4], args[5], false, out sErr);
					}
				}
			}
			else if( args.Length == 0 )
			{
				// This path returns 0 however the wizard ends.
				StartWizard();
			}
			else
			{
				sErr = m_res["AppUsage"].Value;
				sErr = sErr.Replace("\\r\\n", "\r\n");
				iRet = 1;
			}


			// Only failures show a message, so successful command-line runs stay silent.
			if( iRet == 1 )
				MessageBox.Show(sErr, m_res["AppName"].Value, MessageBoxButtons.OK, MessageBoxIcon.Error);

			return iRet;
		}

		private static void StartWizard()
		{
			// ensure only one instance running (CreateMutex might throw)
			if( s_singleinstance == null )
			{
				bool newMutexCreated ;
				try
				{
					// The mutex is created already owned and kept in a static field, so it lives
					// until the process exits; a second wizard finds it existing and returns
					// without opening a window.
					s_singleinstance = new Mutex( true, "GarbeLixQuarSetup", out newMutexCreated );
					if( !newMutexCreated )
						return ; // another copy is already running
				}
				catch( Exception )
				{
					// If the mutex cannot be created, the wizard still starts, only without the
					// single-instance guard.
					newMutexCreated = false ;
					s_singleinstance = null ;
				}
			}


			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			WizardSheet wiz = new WizardSheet();
			// Pages are shown in the order added: connection details, operation choice,
			// confirmation, finish.
			wiz.Pages.Add(new DBConnectionPage());
			wiz.Pages.Add(new OperationSelectPage());
			wiz.Pages.Add(new ReadyToGoPage());
			wiz.Pages.Add(new FinishPage());
			Application.Run(wiz);
		}

		public static String ModuleFileName()
        {
			String sRes = null;

			try
			{
				// Location is the full path of the executing assembly file; any failure to get it
				// yields null instead of an exception.
				sRes = Assembly.GetExecutingAssembly().Location;
			}
			catch(Exception)
			{
				sRes = null;
			}

            return sRes;
        }

		public static String RelativeFilePath(String sRelative)
		{
			String sRes = ModuleFileName();
			if( sRes != null )
			{
				// Example: module C:\Tools\QDBSetup.exe and relative cfg\a.cfg give
				// C:\Tools\cfg\a.cfg. A null module path stays null, which InstallFull checks.
				sRes = Path.GetDirectoryName( sRes ) + "\\" + sRelative;
			}
			return sRes;
		}

	}
}
