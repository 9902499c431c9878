/*
 * Sets up and tears down an ASP.NET application on the first web site of the local IIS 6 metabase,
 * using ADSI DirectoryEntry objects and the aspnet_regiis tool. InstallModerator first runs
 * UnInstallModerator and checks that the server reports major version 6. It then creates the pool,
 * creates the virtual directory under W3SVC/1/Root, assigns the directory to the pool, sets its
 * default documents and runs aspnet_regiis twice, stopping at the first step that fails.
 * UnInstallModerator deletes the directory and then the pool, and treats an absent node as already
 * removed. Each private step returns a bool and an error text and logs through the shared m_log,
 * and the public methods turn this into 0 or 1 plus a message with the failing step's detail
 * appended.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace IIS6QSetup
{
    /// <summary>
    /// Installs and removes the GarbeLix virtual directory and the GarbeLixPool pool on the default
    /// web site of a local IIS 6 server. Each step logs its begin and end, and reports failure
    /// through its return value and an error text.
    /// </summary>
    class GarbeLixQSetup
    {
        /// <summary>
        /// Every method uses this logger for its begin and end tracing. With the second argument
        /// true, LogHelper replaces the path's extension with ".log", so "Setup.exe" becomes
        /// "Setup.log". It puts the file inside a "diagnostics" folder next to the given path when
        /// that folder exists.
        /// </summary>
        ZaldeRia.Diagnostics.LogHelper m_log = new ZaldeRia.Diagnostics.LogHelper(Program.ModuleFileName(), true, true);
        /// <summary>
        /// OTHER covers any version besides 6, 7.0 and 7.5, and only IIS6 lets install and
        /// uninstall go ahead.
        /// </summary>
        private enum IISVer { OTHER = 0, IIS6 = 1, IIS7 = 2, IIS75 = 3 }

        /// <summary>
        /// Reads the two version properties from the W3SVC/Info node of the local metabase. It
        /// returns true whenever both reads succeed, even when the result is OTHER, so callers
        /// check ver as well as the return value. It returns false, with the exception text in
        /// sErr, when the metabase can't be opened or a value can't be cast to int.
        /// </summary>
        private bool GetIISVersion(out IISVer ver, out string sErr)
        {
            bool bRet = false;
            int iMajorVerNum = 0;
            int iMinorVerNum = 0;

            sErr = "";
            ver = IISVer.OTHER;

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin GetIISVersion()");

            try
            {
                DirectoryEntry W3SVCInfo = new DirectoryEntry("IIS://localhost/W3SVC/Info");
                iMajorVerNum = (int)W3SVCInfo.InvokeGet("MajorIIsVersionNumber");
                iMinorVerNum = (int)W3SVCInfo.InvokeGet("MinorIIsVersionNumber");

                // Any minor number with major 6 maps to IIS6, 7.0 maps to IIS7 and 7.5 maps to
                // IIS75. Values such as 7.1 or 8.0 fall through to OTHER.
                if (iMajorVerNum == 6)
                    ver = IISVer.IIS6;
                else if (iMajorVerNum == 7 && iMinorVerNum == 0)
                    ver = IISVer.IIS7;
                else if (iMajorVerNum == 7 && iMinorVerNum == 5)
                    ver = IISVer.IIS75;
                else
                    ver = IISVer.OTHER;

                bRet = true;

                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "IIS Version: " + ver);
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready GetIISVersion() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Looks for a direct child of metabasePath whose name matches sName, and logs each child's
        /// name with a running count. A true result only means the enumeration worked; node stays
        /// null when nothing matched, so callers test both. Opening or enumerating a path that
        /// doesn't exist throws and yields false.
        /// </summary>
        private bool FindNode(string metabasePath, string sName, out DirectoryEntry node, out string sErr)
        {
            int iNum = 0;
            bool bRet = false;

            sErr = "";
            node = null;

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin FindNode()");

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Enumerating properties for: " + metabasePath);

            try
            {
                DirectoryEntry nodeEnum = new DirectoryEntry(metabasePath);
                if (nodeEnum != null)
                {
                    foreach (DirectoryEntry child in nodeEnum.Children)
                    {
                        ++iNum;
                        m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, iNum + ". " + child.Name);

                        // The comparison ignores case, so "garbelix" matches "GarbeLix", and the
                        // first match ends the loop.
                        if (string.Compare(child.Name,sName,true) == 0)
                        {
                            node = child;
                            break;
                        }
                    }
                }

                bRet = true;
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready FindNode(" + ((node != null) ? "FOUND" : "NOT FOUND") + ") = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Adds an IIsApplicationPool child named poolName under metabasePath and commits it. The
        /// path must end with "/W3SVC/AppPools", and this check is case-sensitive. Otherwise the
        /// method logs, leaves the metabase untouched and returns false with sErr still empty, so
        /// InstallModerator then shows no error details.
        /// </summary>
        private bool CreateAppPool(string metabasePath, string poolName, out string sErr)
        {
            bool bRet = false;

            sErr = "";

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin CreateAppPool()");

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Creating application pool named " + metabasePath + "/" + poolName);

            try
            {
                if (metabasePath.EndsWith("/W3SVC/AppPools"))
                {
                    DirectoryEntry newPool;
                    DirectoryEntry appPools = new DirectoryEntry(metabasePath);
                    // Nothing reaches the metabase until CommitChanges below, and a failure there
                    // ends in the catch with bRet still false.
                    newPool = appPools.Children.Add(poolName, "IIsApplicationPool");

                    // Set application pool to run as Network Service
                    newPool.Properties["AppPoolIdentityType"][0] = 2;

                    newPool.CommitChanges();

                    bRet = true;
                }
                else
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Failed in CreateAppPool; application pools can only be created in the */W3SVC/AppPools node.");
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready CreateAppPool() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Creates an IISWebVirtualDir child under metabasePath, maps it to physicalPath and
        /// enables script access. It also makes the directory an application root whose friendly
        /// name is the directory name. All properties go in with one CommitChanges, so an error at
        /// any point is reported through the catch with bRet false.
        /// </summary>
        private bool CreateVDir(string metabasePath, string vDirName, string physicalPath, out string sErr)
        {
            bool bRet = false;

            sErr = "";

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin CreateVDir()");

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Creating virtual directory: " + metabasePath + "/" + vDirName);
            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Mapping the Root to:        " + physicalPath);

            try
            {
                DirectoryEntry newVDir;
                DirectoryEntry vDir = new DirectoryEntry(metabasePath);
                DirectoryEntries vDirChildren = vDir.Children;
                newVDir = vDirChildren.Add(vDirName, "IISWebVirtualDir");
                newVDir.Properties["Path"][0] = physicalPath;
                newVDir.Properties["AccessScript"][0] = true;
                newVDir.Properties["AppFriendlyName"][0] = vDirName;
                newVDir.Properties["AppIsolated"][0] = "2";
                newVDir.Properties["AppRoot"][0] = "/LM" + metabasePath.Substring(metabasePath.IndexOf("/", "IIS://".Length)) + "/" + vDirName;
                newVDir.CommitChanges();
                bRet = true;
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready CreateVDir() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Overwrites the first value of an existing metabase property, but only when the new
        /// value's runtime type has the same full name as the current value's. For example,
        /// DefaultDoc holding a System.String accepts a string. A property currently holding an
        /// Int32 rejects a string, and the method returns false with sErr empty.
        /// </summary>
        private bool SetSingleProperty(string metabasePath, string propertyName, Object newValue, out string sErr)
        {
            bool bRet = false;

            sErr = "";

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin SetSingleProperty()");

            // newValue must not be null, because this log line calls GetType on it before the try
            // block and a null would throw straight out of the method.
            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Setting single property at " + metabasePath + "/" + propertyName + " to " + newValue + " (" + newValue.GetType().ToString() + ")");

            try
            {
                DirectoryEntry de = new DirectoryEntry(metabasePath);
                PropertyValueCollection col = de.Properties[propertyName];

                // When the property holds no value, col.Value is null and this GetType call
                // throws, so the catch returns false.
                string colValStr = col.Value.GetType().ToString();
                string newValStr = newValue.GetType().ToString();

                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF,"Old value of " + propertyName + " is " + col.Value + " (" + colValStr + ")");

                // A property holding several values returns an object[] from Value, and that type
                // name never equals the name of a single new value's type.
                if (newValStr == colValStr)
                {
                    de.Properties[propertyName][0] = newValue;
                    // Only index 0 is replaced, and CommitChanges writes it back to the metabase.
                    de.CommitChanges();
                    bRet = true;
                }
                else
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Failed in SetSingleProperty; type of new value does not match property");
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
                // Only a message exactly equal to this text is logged as a missing property; any
                // other message, with its inner exception, is logged in full. sErr receives the
                // message in both cases.
                if ("HRESULT 0x80005006" == e.Message)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Property does not exist");
                }
                else
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                    if (e.InnerException != null)
                    {
                        m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                    }
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready SetSingleProperty() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Reads the property's Value into the out argument without checking its type. A property
        /// with no value gives null and still returns true, while a failure to open the entry or
        /// read the property returns false.
        /// </summary>
        private bool GetSingleProperty(string metabasePath, string propertyName, out Object Value, out string sErr)
        {
            bool bRet = false;

            Value = null;
            sErr = "";

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin GetSingleProperty()");

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Getting single property from " + metabasePath + "/" + propertyName);

            try
            {
                DirectoryEntry de = new DirectoryEntry(metabasePath);
                PropertyValueCollection col = de.Properties[propertyName];
                Value = col.Value;
                bRet = true;
            }
            catch (Exception e)
            {
                sErr = e.Message;
                if ("HRESULT 0x80005006" == e.Message)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Property does not exist");
                }
                else
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                    if (e.InnerException != null)
                    {
                        m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                    }
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready GetSingleProperty() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Because of SetSingleProperty's type check, this succeeds only when the directory's
        /// current AppPoolId value is a string. It therefore runs after the directory has been
        /// committed.
        /// </summary>
        private bool AssignToAppPool(string metabasePath, string appPoolName, out string sErr)
        {
            return SetSingleProperty(metabasePath,"AppPoolId",appPoolName,out sErr);
        }

        /// <summary>
        /// sDocList is stored as one string, and InstallModerator passes a comma-separated list.
        /// </summary>
        private bool SetDefaultDoc(string metabasePath, string sDocList, out string sErr)
        {
            return SetSingleProperty(metabasePath,"DefaultDoc",sDocList,out sErr);
        }

        /// <summary>
        /// Starts sExe with sArgs without a shell or window, then waits forever when iWait is
        /// negative and otherwise up to iWait milliseconds (120000 is two minutes). It returns true
        /// only if the process has exited by then, with its exit code in iExitCode. A non-zero exit
        /// code still returns true, so callers check the code. There is no catch, so a failure to
        /// start propagates to the caller's handler.
        /// </summary>
        private bool runProcess(string sExe, string sArgs, int iWait, out int iExitCode)
        {
            bool bRet = false;

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin runProcess()");

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Running: " + sExe + " " + sArgs);

            try
            {
                iExitCode = 0;

                ProcessStartInfo psi = new ProcessStartInfo(sExe, sArgs);
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;

                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Starting process...");

                Process p = Process.Start(psi);
                if (iWait < 0)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Waiting for INFINITY for process to stop...");

                    p.WaitForExit();
                }
                else
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Waiting for " + iWait + "ms for process to stop...");

                    p.WaitForExit(iWait);
                }

                // After a timed wait the process may still be running; it is left running and
                // false is returned.
                if (true == p.HasExited)
                {
                    iExitCode = p.ExitCode;

                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Process exited with code: " + iExitCode);

                    bRet = true;
                }
                else
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Process failed to exit within wait timeout");
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready runProcess() = " + bRet);
            }

            return bRet;
        }

        private bool aspnet_regiis_NET20(string metabasePath, out string sErr)
        {
            bool bRet = false;

            int iExitCode = 0;

            sErr = "";

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin aspnet_regiis_NET20()");

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Setting Application to ASP.NET 2.0: " + metabasePath);

            try
            {
                // Find the version of .NET in use
                string DotNetVersion = RuntimeEnvironment.GetSystemVersion();
                // Find the .NET Install directory for our target version
                string DotNetDirectory = RuntimeEnvironment.GetRuntimeDirectory();

                // The version is only logged, and the tool's path comes from the runtime directory
                // alone.
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, ".NET Version: " + DotNetVersion);
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, ".NET dir:     " + DotNetDirectory);

                DotNetDirectory = DotNetDirectory + "\\aspnet_regiis.exe";

                if (System.IO.File.Exists(DotNetDirectory) == false)
                {   //  File.Exists is not throwing exceptions 
                    throw new Exception("File Not Found " + DotNetDirectory);
                }

                // The && short-circuits, so iExitCode is tested only after runProcess reports that
                // the process ended.
                if (runProcess(DotNetDirectory, "-sn " + metabasePath, 120000, out iExitCode)
                    && iExitCode == 0)
                {   // yey, no errors === success
                    bRet = true;
                }
                else
                {
                    throw new Exception("Failed on running " + DotNetDirectory);
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready aspnet_regiis_NET20() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Uses the same tool lookup and success rules as aspnet_regiis_NET20, but runs the tool
        /// with "-ga" for sAccount. The account name is wrapped in double quotes because the
        /// default name "NT Authority\Network Service" contains a space.
        /// </summary>
        private bool aspnet_regiis_Access(string sAccount, out string sErr)
        {
            bool bRet = false;

            int iExitCode = 0;

            sErr = "";

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin aspnet_regiis_Access()");

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Granting Access over ASP.NET 2.0 to: " + sAccount);

            try
            {
                // Find the version of .NET in use
                string DotNetVersion = RuntimeEnvironment.GetSystemVersion();
                // Find the .NET Install directory for our target version
                string DotNetDirectory = RuntimeEnvironment.GetRuntimeDirectory();

                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, ".NET Version: " + DotNetVersion);
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, ".NET dir:     " + DotNetDirectory);

                DotNetDirectory = DotNetDirectory + "\\aspnet_regiis.exe";

                if (System.IO.File.Exists(DotNetDirectory) == false)
                {   //  File.Exists is not throwing exceptions 
                    throw new Exception("File Not Found " + DotNetDirectory);
                }

                if (runProcess(DotNetDirectory, "-ga \"" + sAccount + "\"", 120000, out iExitCode)
                        && iExitCode == 0)
                {   // yey, no errors === success
                    bRet = true;
                }
                else
                {
                    throw new Exception("Failed on running " + DotNetDirectory);
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready aspnet_regiis_Access() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Removes the child sNode of metabasePath if FindNode finds it. A node that isn't there
        /// counts as success, so uninstalling from a server without these entries returns true.
        /// When enumeration fails, FindNode's error text is passed on through sErr.
        /// </summary>
        private bool RemoveNode(string metabasePath, string sNode, out string sErr)
        {
            bool bRet = false;

            sErr = "";

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin RemoveNode()");

            try
            {
                DirectoryEntry node = null;
                if (FindNode(metabasePath, sNode, out node, out sErr) == true)
                {
                    if (node != null)
                    {
                        m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Removing " + metabasePath + "/" + sNode + "...");
                        // The removal goes through a fresh entry for the parent, and CommitChanges
                        // on that parent writes the deletion.
                        DirectoryEntry W3SVC = new DirectoryEntry(metabasePath);
                        DirectoryEntries nodeChildren = W3SVC.Children;
                        nodeChildren.Remove(node);
                        W3SVC.CommitChanges();
                    }

                    bRet = true;
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "Exception: " + e.Message);
                if (e.InnerException != null)
                {
                    m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_ERR, "INNER Exception: " + e.InnerException.Message);
                }
            }
            finally
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready RemoveNode() = " + bRet);
            }

            return bRet;
        }

        /// <summary>
        /// Passes a boxed Int32, so SetSingleProperty accepts it only if the current AppPoolCommand
        /// value is also an Int32, and the same holds for RequestStopPool.
        /// </summary>
        private bool RequestStartPool(string metabasePath, out string sErr)
        {
            return SetSingleProperty(metabasePath, "AppPoolCommand", 1, out sErr);
        }

        private bool RequestStopPool(string metabasePath, out string sErr)
        {
            return SetSingleProperty(metabasePath, "AppPoolCommand", 2, out sErr);
        }

        /// <summary>
        /// Returns the localized name of the Network Service account by translating its well-known
        /// SID, which is the same on any language of Windows. If translation throws, it logs a
        /// warning and keeps the English name set first.
        /// </summary>
        private string NetworkServiceName()
        {
            string sNetServiceName = @"NT Authority\Network Service";

            try
            {
                // Well-known SID of the Network Service account, valid on any language.
                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);

                // Translate the SID to a local account.
                NTAccount nt = (NTAccount)sid.Translate(typeof(NTAccount));

                sNetServiceName = nt.Value;
            }
            catch
            {
                m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_WRN, "Unable to determine Network Service account name. Will use the one for English locale.");
            }

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Network Service Account Name: " + sNetServiceName);
           
            return sNetServiceName;
        }

        /// <summary>
        /// Returns 0 on success and 1 on any failure, with sErr naming the failing step. The steps
        /// run in order and each depends on the earlier ones. The pool must exist before the
        /// directory is assigned to it, and the directory must exist before its properties are set
        /// and aspnet_regiis is pointed at it. The fixed paths target site 1 and the pool
        /// "GarbeLixPool".
        /// </summary>
        public int InstallModerator(string sWebPath, out string sErr)
        {
            int iRet = 0;
            IISVer ver = IISVer.OTHER;

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin InstallModerator('" + sWebPath + "')");

            // Assume failure
            iRet = 1;
            sErr = "";

            string sErrDet;
            // Clears any earlier install so the creation steps start from an empty state. Its
            // result is discarded, and sErrDet is overwritten by the next call.
            UnInstallModerator(out sErrDet);  // ignore error

            if (GetIISVersion(out ver,out sErrDet) == false)
            {
                sErr = "ERROR: Unable to determine the local IIS Server version.";
            }
            else
            {
                if (ver != IISVer.IIS6)
                {
                    sErr = "ERROR: IIS Version not supported.";
                }
                else
                {
                    if (CreateAppPool("IIS://localhost/W3SVC/AppPools", "GarbeLixPool", out sErrDet) == false)
                    {
                        sErr = "ERROR: On Creating IIS Application Pool: GarbeLixPool";
                    }
                    else if (CreateVDir("IIS://localhost/W3SVC/1/Root", "GarbeLix", sWebPath, out sErrDet) == false)
                    {
                        sErr = "ERROR: On Creating IIS Virtual Directory: GarbeLix";
                    }
                    else if (AssignToAppPool("IIS://localhost/W3SVC/1/Root/GarbeLix", "GarbeLixPool", out sErrDet) == false)
                    {
                        sErr = "ERROR: On Assigning 'GarbeLix' to application pool 'GarbeLixPool'";
                    }
                    else if (SetDefaultDoc("IIS://localhost/W3SVC/1/Root/GarbeLix", "default.aspx, default.htm", out sErrDet) == false)
                    {
                        sErr = "ERROR: On settings metabase properties on 'GarbeLix'";
                    }
                    else if (aspnet_regiis_NET20("W3SVC/1/Root/GarbeLix", out sErrDet) == false)
                    {
                        sErr = "ERROR: On setting 'GarbeLix' to run with the .NET 2.0 framework.";
                    }
                    else if (aspnet_regiis_Access(NetworkServiceName(), out sErrDet) == false)
                    {
                        sErr = "ERROR: On Granting 'GarbeLix' access to the .NET 2.0 framework.";
                    }
                    else
                    {   // We made it :)
                        iRet = 0;
                    }
                }
            }

            // sErrDet holds the text from the last step that ran, which is the failing one, since
            // every step resets it to "" first. A failed CreateVDir gives "ERROR: On Creating IIS
            // Virtual Directory: GarbeLix\r\nError Details: " followed by the exception message. A
            // CreateAppPool that rejected its path leaves sErrDet empty, so no details are added.
            if (iRet != 0 && sErrDet != "")
            {   // append error details
                sErr += "\r\nError Details: " + sErrDet;
            }

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready InstallModerator() = " + iRet);

            return iRet;
        }

        /// <summary>
        /// Returns 0 when both removals succeed, including when the nodes never existed, and 1
        /// otherwise, with sErr built as in InstallModerator. The directory is removed before the
        /// pool it was assigned to. If the directory removal fails, the pool removal is not
        /// attempted.
        /// </summary>
        public int UnInstallModerator(out string sErr)
        {
            int iRet = 0;
            IISVer ver = IISVer.OTHER;

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Begin UnInstallModerator()");

            // Assume failure
            iRet = 1;
            sErr = "";

            string sErrDet;

            if (GetIISVersion(out ver,out sErrDet) == false)
            {
                sErr = "ERROR: Unable to determine the local IIS Server version.";
            }
            else
            {
                // The version check is repeated here because this method is public and also runs
                // on its own, not only from InstallModerator.
                if (ver != IISVer.IIS6)
                {
                    sErr = "ERROR: IIS Version not supported.";
                }
                else
                {
                    if (RemoveNode("IIS://localhost/W3SVC/1/Root", "GarbeLix", out sErrDet) == false)
                    {
                        sErr = "ERROR: On Removing IIS Virtual Directory: GarbeLix";
                    }
                    else if (RemoveNode("IIS://localhost/W3SVC/AppPools", "GarbeLixPool", out sErrDet) == false)
                    {
                        sErr = "ERROR: On Removing IIS Application Pool: GarbeLixPool";
                    }
                    else
                    {   // We made it :)
                        iRet = 0;
                    }
                }
            }

            if (iRet != 0 && sErrDet != "")
            {   // append error details
                sErr += "\r\nError Details: " + sErrDet;
            }

            m_log.LogMessage(ZaldeRia.Diagnostics.LogType.WDEV_INF, "Ready UnInstallModerator() = " + iRet);

            return iRet;
        }
    }
}
