/*
 * A command-line tool that either adds or removes a fixed set of NTFS rights for the Network
 * Service account on a directory, or writes the directory's existing access rules to a log. Main
 * accepts exactly two arguments: an operation, matched without regard to case and with either a
 * slash or a dash prefix, and then the path. Each operation returns 0 on success, or 1 with a
 * message for the user. Main shows any failure message in a dialog box and returns the result as
 * the exit code. A LogHelper named after this executable's path records each step.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
using System.Security.AccessControl;
using ZaldeRia.Diagnostics;    // LogHelper

namespace NTFSAccess
{
    static class Program
    {
        #region Constants

        /// <summary>
        /// User-facing strings; every error message is followed by ERRDetails and then the
        /// exception text.
        /// </summary>
        private static class QCONST
        {
            public const string AppUsage = "USAGE:\r\n" +
                                            "NTFSAccess.exe <operation> <path>\r\n" +
                                            "<operation> - /add | /remove | /trace\r\n";
            public const string AppName = "ZaldeRia Installation";
            public const string ERRDetails = "\r\n\r\nError Details: ";
            public const string ERRNotFound = "ERROR: Directory/File/Registry Key not found.";
            public const string ERRTraceSecurity = "ERROR: On retrieving directory security information." +
                                         " Make sure this machine is part of a Windows 2003 (or later) domain.";
            public const string ERRAddSecurity = "Error: On adding directory access rights." +
                    " Make sure this machine is part of a Windows 2003 (or later) domain. This application" +
                    " may experience problems on accessing the local storage.";
            public const string ERRRemoveSecurity = "ERROR: On removing directory access rights." +
                    " Make sure this machine is part of a Windows 2003 (or later) domain.";
        }

        #endregion

        private class NTFSAccessControl
        {
            /// <summary>
            /// bMod is true, so the log name is derived from the executable path, e.g.
            /// "C:\App\NTFSAccess.exe" gives "C:\App\NTFSAccess.log", or a file in a "diagnostics"
            /// subfolder if that folder exists; if ModuleFileName returns null, logging stays off.
            /// </summary>
            LogHelper m_log = new LogHelper(ModuleFileName(), true, true);

            /// <summary>
            /// Reads the directory's access control list and logs one block per rule;
            /// GetAccessRules(true, true, typeof(NTAccount)) includes both explicit and inherited
            /// rules and translates SIDs to account names.
            /// </summary>
            public int TraceDirectorySecurity(string FileName, out string sErr)
            {
                // Variables
                int iret = 0;

                m_log.LogMessage(LogType.WDEV_INF, "Begin TraceDirectorySecurity('" + FileName + "')");
                try
                {
                    // Failure is assumed up front so that any exception leaves 1; only a run that
                    // completes the loop resets it to 0.
                    iret = 1;
                    // sErr must be assigned on every path because it is an out parameter; each
                    // catch sets it as well.
                    sErr = "";

                    // Drive Information
                    DriveInfo dInfo = new DriveInfo(FileName[0].ToString());

                    // Log File Format
                    m_log.LogMessage(LogType.WDEV_INF, "Format:      " + dInfo.DriveFormat);

                    // Directory Information
                    DirectoryInfo dirInfo = new DirectoryInfo(FileName);

                    // Directory Security
                    foreach (FileSystemAccessRule fsaRule in dirInfo.GetAccessControl().
                             GetAccessRules(true, true, typeof(NTAccount)))
                    {
                        // Seperator
                        m_log.LogMessage(LogType.WDEV_INF, "");

                        // Rule Identity
                        m_log.LogMessage(LogType.WDEV_INF, "Name:        " + fsaRule.IdentityReference.Value);

                        // Rule Inheritance
                        m_log.LogMessage(LogType.WDEV_INF, "Inheritance: " + fsaRule.InheritanceFlags.ToString());

                        // Rule Inherited
                        m_log.LogMessage(LogType.WDEV_INF, "IsInherited: " + fsaRule.IsInherited.ToString());

                        // Rule Propagation
                        m_log.LogMessage(LogType.WDEV_INF, "Propagation: " + fsaRule.PropagationFlags.ToString());

                        // Rule Control
                        m_log.LogMessage(LogType.WDEV_INF, "ControlType: " + fsaRule.AccessControlType.ToString());

                        // Rule Rights
                        m_log.LogMessage(LogType.WDEV_INF, "Rights:      " + fsaRule.FileSystemRights.ToString());

                        // Seperator
                        m_log.LogMessage(LogType.WDEV_INF, "");
                    }
                    // all OK
                    iret = 0;
                }
                // Directory not found
                catch (DirectoryNotFoundException DNFE)
                {
                    // A missing path gets its own message and, unlike other errors, is not written
                    // to the log.
                    sErr = QCONST.ERRNotFound + QCONST.ERRDetails + DNFE.Message;
                }
                catch (Exception E)
                {
                    m_log.LogMessage(LogType.WDEV_ERR, "Exception Type: " + E.GetType().ToString());
                    m_log.LogMessage(LogType.WDEV_ERR, "Exception Message: " + E.Message);
                    // The message shown to the user carries the domain hint, while the log keeps
                    // the exception type for diagnosis.
                    sErr = QCONST.ERRTraceSecurity + QCONST.ERRDetails + E.Message;
                    if (E.InnerException != null)
                        m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + E.InnerException.Message);
                }
                finally
                {
                    // Runs on success and failure alike, so every Begin line in the log has a
                    // matching Ready line with the result.
                    m_log.LogMessage(LogType.WDEV_INF, "Ready TraceDirectorySecurity() = " + iret.ToString());
                }
                return iret;
            }

            /// <summary>
            /// Reads the current ACL, adds a rule for the Network Service SID with the given rights
            /// and control type, and writes the ACL back. The three-argument FileSystemAccessRule
            /// constructor sets no inheritance flags, so the rule covers only the directory itself
            /// and not its children.
            /// </summary>
            public int AddDirectorySecurity(string FileName, FileSystemRights Rights,
                                   AccessControlType ControlType, out string sErr)
            {
                // Variables
                int iret = 0;

                m_log.LogMessage(LogType.WDEV_INF, "Begin AddDirectorySecurity('" + FileName + "')");
                try
                {
                    // As in the trace method, the result stays 1 unless SetAccessControl
                    // completes.
                    iret = 1;
                    sErr = "";

                    // Directory Information
                    DirectoryInfo dInfo = new DirectoryInfo(FileName);

                    // Directory Security
                    DirectorySecurity dSecurity = dInfo.GetAccessControl();

                    // Directory Access Rule
                    SecurityIdentifier identity = new
                        SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);

                    // Add Access Rule
                    dSecurity.AddAccessRule(new FileSystemAccessRule(identity, Rights, ControlType));

                    // Change Access Rules
                    dInfo.SetAccessControl(dSecurity);
                    // GetAccessControl returns a separate security object, so the added rule has
                    // no effect until SetAccessControl writes that object back to the directory.
                    iret = 0;
                }
                // Directory not found
                catch (DirectoryNotFoundException DNFE)
                {
                    sErr = QCONST.ERRNotFound + QCONST.ERRDetails + DNFE.Message;
                }
                catch (Exception E)
                {
                    // Errors such as missing rights to change the ACL land here; the details and
                    // any inner exception are logged.
                    sErr = QCONST.ERRAddSecurity + QCONST.ERRDetails + E.Message;
                    m_log.LogMessage(LogType.WDEV_ERR, "Exception: " + E.Message);
                    if (E.InnerException != null)
                        m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + E.InnerException.Message);
                }
                finally
                {
                    m_log.LogMessage(LogType.WDEV_INF, "Ready AddDirectorySecurity() = " + iret.ToString());
                }
                return iret;
            }

            /// <summary>
            /// Mirrors AddDirectorySecurity: it builds the same rule shape and removes those rights
            /// from matching Network Service rules of the same control type, then writes the ACL
            /// back. Main passes the same rights and Allow to both methods, so /remove undoes /add.
            /// </summary>
            public int RemoveDirectorySecurity(string FileName, FileSystemRights Rights,
                               AccessControlType ControlType, out string sErr)
            {
                // Variables
                int iret = 0;

                m_log.LogMessage(LogType.WDEV_INF, "Begin RemoveDirectorySecurity('" + FileName + "')");
                try
                {
                    iret = 1;
                    sErr = "";

                    // Directory Information
                    DirectoryInfo dInfo = new DirectoryInfo(FileName);

                    // Directory Security
                    DirectorySecurity dSecurity = dInfo.GetAccessControl();

                    // Directory Access Rule
                    SecurityIdentifier identity = new
                        SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);

                    // Remove Access Rule
                    dSecurity.RemoveAccessRule(new FileSystemAccessRule(identity, Rights, ControlType));

                    // Change Access Rules
                    dInfo.SetAccessControl(dSecurity);
                    // Reached only after the modified ACL has been written back.
                    iret = 0;
                }
                // Directory not found
                catch (DirectoryNotFoundException DNFE)
                {
                    sErr = QCONST.ERRNotFound + QCONST.ERRDetails + DNFE.Message;
                }
                catch (Exception E)
                {
                    // Uses the remove-specific hint text; the log entry has the same form as in
                    // the add path.
                    sErr = QCONST.ERRRemoveSecurity + QCONST.ERRDetails + E.Message;
                    m_log.LogMessage(LogType.WDEV_ERR, "Exception: " + E.Message);
                    if (E.InnerException != null)
                        m_log.LogMessage(LogType.WDEV_ERR, "INNER Exception: " + E.InnerException.Message);
                }
                finally
                {
                    m_log.LogMessage(LogType.WDEV_INF, "Ready RemoveDirectorySecurity() = " + iret.ToString());
                }
                return iret;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            int ret = 0;
            string sres = "";

            // Grants reading, writing and appending data, reading and writing attributes and
            // extended attributes, executing, and reading permissions. Delete, ChangePermissions
            // and TakeOwnership are left out, so the account cannot remove the directory or alter
            // its ACL.
            FileSystemRights Rights = FileSystemRights.ReadData |
                                      FileSystemRights.WriteData |
                                      FileSystemRights.AppendData |
                                      FileSystemRights.ReadExtendedAttributes |
                                      FileSystemRights.WriteExtendedAttributes |
                                      FileSystemRights.ExecuteFile |
                                      FileSystemRights.ReadAttributes |
                                      FileSystemRights.WriteAttributes |
                                      FileSystemRights.ReadPermissions;

            NTFSAccessControl NAC = new NTFSAccessControl();
            // The third argument of String.Compare is ignoreCase, so "/ADD" and "-add" both match.
            // Any argument count other than two, or any unknown operation, falls through to the
            // usage text.
            if (args.Length == 2 && (System.String.Compare(args[0], "/trace", true) == 0 ||
                                     System.String.Compare(args[0], "-trace", true) == 0))
                ret = NAC.TraceDirectorySecurity(args[1], out sres);
            else if (args.Length == 2 && (System.String.Compare(args[0], "/add", true) == 0 ||
                                          System.String.Compare(args[0], "-add", true) == 0))
                ret = NAC.AddDirectorySecurity(args[1],
                                     Rights, AccessControlType.Allow, out sres);
            else if (args.Length == 2 && (System.String.Compare(args[0], "/remove", true) == 0 ||
                                          System.String.Compare(args[0], "-remove", true) == 0))
                ret = NAC.RemoveDirectorySecurity(args[1],
                                        Rights, AccessControlType.Allow, out sres);
            else
            {
                sres = QCONST.AppUsage;
                ret = 1;
            }
            // Only failures produce a dialog. Success is silent, and sres is empty in that case.
            // Bad arguments also return 1, so they both show the usage text and set the exit code.
            if (ret == 1)
                MessageBox.Show(sres, QCONST.AppName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return ret;
        }

        /// <summary>
        /// Returns the full path of the executing assembly, or null if that lookup throws;
        /// LogHelper.Init treats null as a reason to leave logging disabled.
        /// </summary>
        public static string ModuleFileName()
        {
            string sret = null;
            try
            {
                sret = System.Reflection.Assembly.GetExecutingAssembly().Location;
            }
            catch (Exception)
            {
                sret = null;
            }
            return sret;
        }
    }
}
