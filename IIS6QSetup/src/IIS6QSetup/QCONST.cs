/*
 * Holds the fixed names, usage text and error messages for the setup tool. Each error string that
 * names the pool or virtual directory is built at compile time from the two name constants, so
 * changing a name changes every message that quotes it.
 */
using System;

namespace IIS6QSetup
{
    static class QCONST
    {
        // DO NOT TOUCH THIS !
        public const string GarbeLixWeb       = "GarbeLix";       // The name of the Web Virtual Directory to install modules to.
        public const string GarbeLixAppPool   = "GarbeLixPool";   // The name of the Application Pool to install the Web Application files to.

        // General
        public const string AppUsage         = "USAGE:\r\nIIS6QSetup.exe /INSTALL <web site disk path>\r\nIIS6QSetup.exe /UNINSTALL\r\n";
        public const string AppName          = "IMF Tune Quarantine Installation";  // The Application Friendly Name
        public const string ERRIISVerGet     = "ERROR: Unable to determine the local IIS Server version.";
        public const string ERRIISVersion    = "ERROR: IIS Version not supported.";      
        public const string ERRAppPoolCreate = "ERROR: On Creating IIS Application Pool: " + GarbeLixAppPool;
        public const string ERRVDirCreate    = "ERROR: On Creating IIS Virtual Directory: " + GarbeLixWeb;
        public const string ERRAssignPool    = "ERROR: On Assigning '" + GarbeLixWeb + "' to application pool '" + GarbeLixAppPool + "'";
        public const string ERRSetProperty   = "ERROR: On settings metabase properties on '" + GarbeLixWeb + "'";
        public const string ERRAssignNET2    = "ERROR: On setting '" + GarbeLixWeb + "' to run with the .NET 2.0 framework.";
        public const string ERRAccessNET2    = "ERROR: On Granting '" + GarbeLixWeb + "' access to the .NET 2.0 framework.";
        /// <summary>
        /// Ends with a space so text appended after it stays separated.
        /// </summary>
        public const string ERRREGIIS_NOTFOUND = "File Not Found ";
        public const string ERRREGIIS_FAILED = "Failed on running ";

        public const string ERRAppPoolRemove = "ERROR: On Removing IIS Application Pool: " + GarbeLixAppPool;
        public const string ERRVDirRemove    = "ERROR: On Removing IIS Virtual Directory: " + GarbeLixWeb;        
        public const string ERRDetails       = "\r\nError Details: ";
    }
}
