/*
 * Runs as a command-line setup tool that adds or removes one IIS application, GarbeLix, and its
 * pool, GarbeLixPool, under the local Default Web Site. Main picks install or uninstall from the
 * arguments and calls GarbeLixQSetup, whose public methods run private steps in a fixed order and
 * stop at the first one that returns false. Each step opens its own ServerManager, commits its own
 * changes and turns any exception into false plus the message text, which the public method
 * appends to a summary from QCONST. Every step is logged through one LogHelper that writes beside
 * the running assembly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Web.Administration;

using ZaldeRia.Diagnostics;

namespace IIS7QSetup
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the setup application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // The process exit code is 0 on success and 1 on failure, because the installer
            // methods return only these two values.
            int iret = 0;
            string sErr = "";
            GarbeLixQSetup Installer = new GarbeLixQSetup();

            // deal with args for install and uninstall
            if ((args.Length == 1 && (string.Compare(args[0], "-Uninstall", true) == 0 || string.Compare(args[0], "/Uninstall", true) == 0)))
                iret = Installer.UnInstallModerator(out sErr);
            else if ((args.Length == 2 && (string.Compare(args[0], "-Install", true) == 0 || string.Compare(args[0], "/Install", true) == 0)))
                iret = Installer.InstallModerator(args[1], out sErr);
            else
            {
                // This branch is reached for no arguments, a wrong count or an unknown switch.
                // Switch matching above ignores case, so /INSTALL, -install and /Install all
                // select install, which needs exactly one more argument: the disk path.
                sErr = "USAGE:\r\nIIS7QSetup.exe /INSTALL <web site disk path>\r\nIIS7QSetup.exe /UNINSTALL\r\n";
                iret = 1;
            }

            // Only a failure shows the dialog; a successful run exits silently with 0.
            if (iret == 1)
                MessageBox.Show(sErr, "IMF Tune Quarantine Installation", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return iret;
        }

        /// <summary>
        /// Gives the logger the running assembly's path, or null if that path cannot be read. With
        /// null, LogHelper.Init returns false and logging stays off.
        /// </summary>
        public static string ModuleFileName()
        {
            string sName = null;
            try
            {
                sName = Assembly.GetExecutingAssembly().Location;
            }
            catch (Exception)
            { sName = null; }

            return sName;
        }

    /// <summary>
    /// Performs the IIS changes. The private steps return true on success and put any exception
    /// text in sErr; the public methods return 0 or 1.
    /// </summary>
    class GarbeLixQSetup
    {
        // logging
        LogHelper m_log = new LogHelper(Program.ModuleFileName(), true, true);

        /// <summary>
        /// Adds a .NET 2.0 pool that uses the integrated pipeline and runs as Network Service. It
        /// returns true only after the commit succeeds; any exception leaves it false, with the
        /// message in sErr.
        /// </summary>
        private bool CreateAppPool(string poolName, out string sErr)
        {
            bool iret = false;
            sErr = "";

            m_log.LogMessage(LogType.WDEV_INF, "Begin CreateAppPool()");
            m_log.LogMessage(LogType.WDEV_INF, "Creating application pool named " + poolName);

            try
            {
                ServerManager Manager = new ServerManager();
                ApplicationPool NewPool = Manager.ApplicationPools.Add(poolName);
                if (NewPool != null)
                {
                    NewPool.ManagedRuntimeVersion = "v2.0";
                    NewPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                    NewPool.ProcessModel.IdentityType = ProcessModelIdentityType.NetworkService;

                    // ServerManager holds the edits in memory until this call, so an exception
                    // before it leaves the server configuration unchanged.
                    Manager.CommitChanges();

                    iret = true;
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                    m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
            }
            finally
            {
                m_log.LogMessage(LogType.WDEV_INF, "Ready CreateAppPool() = " + iret.ToString());
            }

            return iret;
        }

        /// <summary>
        /// Returns true when local IIS has a site named exactly Default Web Site. A missing site
        /// gives false with an empty sErr, so the caller shows only its summary.
        /// </summary>
        private bool FindDefaultWebSite(out string sErr)
        {
            bool iret = false;
            sErr = "";

            m_log.LogMessage(LogType.WDEV_INF, "Begin FindDefaultWebSite()");

            try
            {

                ServerManager Manager = new ServerManager();
                Site site = Manager.Sites["Default Web Site"];
                iret = site != null ? true : false;
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                    m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
            }
            finally
            {
                m_log.LogMessage(LogType.WDEV_INF, "Ready FindDefaultWebSite() = " + iret.ToString());
            }
            return iret;
        }

        /// <summary>
        /// Adds the /vDirName application under Default Web Site and commits it. A missing site
        /// gives false with no sErr text.
        /// </summary>
        private bool CreateVDir(string vDirName, string poolName, string physicalPath, out string sErr)
        {
            bool iret = false;
            sErr = "";

            m_log.LogMessage(LogType.WDEV_INF, "Begin CreateVDir()");

            m_log.LogMessage(LogType.WDEV_INF, "Creating virtual directory: " + vDirName);
            m_log.LogMessage(LogType.WDEV_INF, "Mapping the Root to:        " + physicalPath);

            try
            {
                ServerManager Manager = new ServerManager();
                Site site = Manager.Sites["Default Web Site"];
                if (site != null)
                {
                    // The application path is "/" plus vDirName, e.g. /GarbeLix, served from
                    // physicalPath.
                    Microsoft.Web.Administration.Application NewApp = site.Applications.Add("/" + vDirName, physicalPath);
                    if (NewApp != null)
                    {
                        // The pool is referred to only by name, so InstallModerator creates it
                        // before this step.
                        NewApp.ApplicationPoolName = poolName;
                        Manager.CommitChanges();
                        iret = true;
                    }
                }
                else
                    m_log.LogMessage(LogType.WDEV_INF, "Site not found: Default Web Site");
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                    m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
            }
            finally
            {
                m_log.LogMessage(LogType.WDEV_INF, "Ready CreateVDir() = " + iret.ToString());
            }

            return iret;
        }

        /// <summary>
        /// Deletes the pool if it exists. An absent pool still counts as success, so a repeated
        /// uninstall, or the cleanup before an install, does not fail.
        /// </summary>
        private bool RemoveAppPool(string poolName, out string sErr)
        {
            bool iret = false;
            sErr = "";

            m_log.LogMessage(LogType.WDEV_INF, "Begin RemoveAppPool()");

            try
            {
                ServerManager Manager = new ServerManager();
                ApplicationPool pool = Manager.ApplicationPools[poolName];
                if (pool != null)
                {
                    m_log.LogMessage(LogType.WDEV_INF, "Removing application pool named " + poolName + "...");
                    Manager.ApplicationPools.Remove(pool);
                    Manager.CommitChanges();
                }
                else
                    m_log.LogMessage(LogType.WDEV_INF, "Application Pool not found: " + poolName);
                iret = true;
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                    m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
            }
            finally
            {
                m_log.LogMessage(LogType.WDEV_INF, "Ready RemoveAppPool() = " + iret.ToString());
            }

            return iret;
        }

        /// <summary>
        /// Like RemoveAppPool, this returns true when the site or application is absent, and false
        /// only when an exception is thrown.
        /// </summary>
        private bool RemoveVDir(string vDirName, out string sErr)
        {
            bool iret = false;
            sErr = "";

            m_log.LogMessage(LogType.WDEV_INF, "Begin RemoveVDir()");

            try
            {
                ServerManager Manager = new ServerManager();
                Site site = Manager.Sites["Default Web Site"];
                if (site != null)
                {
                    Microsoft.Web.Administration.Application app = site.Applications["/" + vDirName];
                    if (app != null)
                    {
                        m_log.LogMessage(LogType.WDEV_INF, "Removing virtual directory named " + vDirName + "...");
                        site.Applications.Remove(app);
                        Manager.CommitChanges();
                    }
                    else
                        m_log.LogMessage(LogType.WDEV_INF, "Virtual Directory not found: " + vDirName);
                }
                else
                    m_log.LogMessage(LogType.WDEV_INF, "Site not found: Default Web Site");

                iret = true;
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                    m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
            }
            finally
            {
                m_log.LogMessage(LogType.WDEV_INF, "Ready RemoveVDir() = " + iret.ToString());
            }

            return iret;
        }

        public int InstallModerator(string sWebPath, out string sErr)
        {
            int iret = 0;
            string sErr2 = "";

            m_log.LogMessage(LogType.WDEV_INF, "Begin InstallModerator('" + sWebPath + "')");

            // Starting at 1 means every failed step leaves the result at failure; only the final
            // else sets success.
            iret = 1;
            sErr = "";

            // Clean up old if any of these exist from failed install
            UnInstallModerator(out sErr2);

            // The result of the cleanup above is ignored, and each step clears sErr2 before it
            // runs. The site is checked before anything is created, and the pool is made before
            // the application that names it.
            if (!FindDefaultWebSite(out sErr2))
                sErr = QCONST.ERRDefWebNotFound;
            else if (!CreateAppPool(QCONST.GarbeLixAppPool, out sErr2))
                sErr = QCONST.ERRAppPoolCreate;
            else if (!CreateVDir(QCONST.GarbeLixWeb, QCONST.GarbeLixAppPool, sWebPath, out sErr2))
                sErr = QCONST.ERRVDirCreate;
            else
                iret = 0;

            // sErr2 holds the failing step's exception text, e.g. "ERROR: On Creating IIS Virtual
            // Directory: GarbeLix\r\nError Details: " plus that text; a step that failed without
            // one, such as a missing site, shows only the summary.
            if (iret != 0 && sErr2 != "")
                sErr = sErr + QCONST.ERRDetails + sErr2;

            m_log.LogMessage(LogType.WDEV_INF, "Ready InstallModerator() = " + iret.ToString());
            return iret;
        }

        /// <summary>
        /// Removes the application before its pool, the reverse of install order. It returns 1 when
        /// Default Web Site is missing, even though nothing would then need removing.
        /// </summary>
        public int UnInstallModerator(out string sErr)
        {
            int iret = 0;
            string sErr2 = "";

            m_log.LogMessage(LogType.WDEV_INF, "Begin UnInstallModerator()");

            iret = 1;
            sErr = "";

            if (!FindDefaultWebSite(out sErr2))
                sErr = QCONST.ERRDefWebNotFound;
            else if (!RemoveVDir(QCONST.GarbeLixWeb, out sErr2))
                sErr = QCONST.ERRVDirRemove;
            else if (!RemoveAppPool(QCONST.GarbeLixAppPool, out sErr2))
                sErr = QCONST.ERRAppPoolRemove;
            else
                iret = 0;

            // For example, a RemoveVDir exception gives the ERRVDirRemove summary, followed by
            // Error Details: and the exception message on a new line.
            if (iret != 0 && sErr2 != "")
                sErr = sErr + QCONST.ERRDetails + sErr2;

            m_log.LogMessage(LogType.WDEV_INF, "Ready UnInstallModerator() = " + iret.ToString());

            return iret;
        }

    } // end CLass

    /// <summary>
    /// The error texts repeat GarbeLix and GarbeLixPool literally, so renaming either means updating
    /// them too.
    /// </summary>
    static class QCONST
    {
        // Virtual Directory Name
        public const string GarbeLixWeb = "GarbeLix";
        /// <summary>
        /// Install and uninstall use the same names, so uninstall finds exactly what install
        /// created.
        /// </summary>
        public const string GarbeLixAppPool = "GarbeLixPool";
        public const string AppUsage = "USAGE:\r\nIIS7QSetup.exe /INSTALL <web site disk path>\r\nIIS7QSetup.exe /UNINSTALL\r\n";
        public const string AppName = "IMF Tune Quarantine Installation";
        public const string ERRDetails = "\r\nError Details: ";
        public const string ERRAppPoolCreate = "ERROR: On Creating IIS Application Pool: GarbeLixPool";
        public const string ERRVDirCreate = "ERROR: On Creating IIS Virtual Directory: GarbeLix";
        public const string ERRAppPoolRemove = "ERROR: On Removing IIS Application Pool: GarbeLixPool";
        public const string ERRVDirRemove = "ERROR: On Removing IIS Virtual Directory: GarbeLix";
        public const string ERRDefWebNotFound = "ERROR: \"Default Web Site\" not found on the local IIS Server.";
    }  // end class QCONST

    }  // end class program

} // end namespace
