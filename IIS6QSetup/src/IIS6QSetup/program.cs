/*
 * Parses the command line and runs the install or uninstall call on one GarbeLixQSetup instance.
 * The call's result becomes the process exit code, and an error box is shown when that code is 1.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Reflection;

namespace IIS6QSetup
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            int result   = 0;
            string Error = "";
            #region Call Install/Uninstall per user input
            GarbeLixQSetup    GarbeLixInstaller  = new GarbeLixQSetup();            

            // Only exactly one argument reaches uninstall, so any extra argument falls through to
            // the usage message.
            if (args.Length == 1)
            {
                if (string.Compare(args[0], "-Uninstall", true) == 0 ||
                    string.Compare(args[0], "/Uninstall", true) == 0  )
                {
                    result = GarbeLixInstaller.UnInstallModerator(out Error);
                    goto endofMain;
                }
            }

            if (args.Length == 2)
            {
                if (string.Compare(args[0], "-Install", true) == 0 ||
                    string.Compare(args[0], "/Install", true) == 0  )
                {
                    result = GarbeLixInstaller.InstallModerator(args[1], out Error);
                    goto endofMain;
                }
            }
            #endregion

            Error  = QCONST.AppUsage;
            result = 1;
          // Both handled branches jump here to skip the usage assignment. Only a result of exactly
          // 1 raises the message box, so other nonzero codes return without one.
          endofMain:
            if (result == 1)
            {
                MessageBox.Show(Error, QCONST.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        
        #region LOG Helpers
        public static string ModuleFileName()
        {
            string sRet;
            try
            {
                sRet = Assembly.GetExecutingAssembly().Location;
            }
            catch (Exception)
            {
                // Any failure to read the assembly location yields null rather than an exception.
                sRet = null;
            }
            return sRet;
        }
        #endregion
    }
}
