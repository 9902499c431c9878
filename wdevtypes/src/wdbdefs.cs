/*
 * Gathers shared definitions: marker strings that tag kinds of mail data in rules, validation
 * result codes, relative directory and data file names, and P/Invoke declarations for routines
 * exported by Comreg07.dll, BackupHlp.dll, DNSResolve.dll, ValiDat.dll and ValiDat64.dll. The
 * class holds no instance state, so no data is shared between calls on the managed side. Most
 * members are bare externs, and three managed methods sit on top of them. Two overloads read a
 * 64-bit value through the unsigned native readers and return it as a signed long, and a hash
 * helper picks the 32-bit or 64-bit DLL from the process pointer size. Each native DLL is loaded
 * on the first call into it, not when the class is first used.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace wdevtypes
{
    /// <summary>
    /// Used only as a holder of constants and static members; it has no instance members, so
    /// creating an instance gives nothing extra.
    /// </summary>
    public class wdbdefs
    {
        // Values used to identify data on commonly used header names or data
        public const string WDBVAL_SMTP_HELO            = "::HELO::";
        /// <summary>
        /// Each marker below except the last three strings is wrapped in double colons, which sets
        /// it apart from ordinary header names such as WDBVAL_HEADER_SUBJECT; compare against the
        /// value, not the constant name.
        /// </summary>
        public const string WDBVAL_SMTP_MAILFROM        = "::SMTPFROM::";
        public const string WDBVAL_SMTP_RCPTTO          = "::SMTPRCPT::";
        public const string WDBVAL_SMTP_RCPTOTAL        = "::TOTRCPT::";
        public const string WDBVAL_HEADER_IP            = "::IP::";
        public const string WDBVAL_HEADER_IPRANGE       = "::IPRANGE::";
        public const string WDBVAL_HEADER_IPSIMPLE      = "::IPSIMPLE::";
        /// <summary>
        /// The text between the colons here and in the next constant contains a space, so code that
        /// splits marker text on whitespace would cut it in two.
        /// </summary>
        public const string WDBVAL_HEADER_SENDER        = "::MAIL FROM::";
        public const string WDBVAL_HEADER_RECIPIENT     = "::RCPT TO::";
        public const string WDBVAL_HEADER_BODY          = "::BDY::";
        public const string WDBVAL_HEADER_BODYSBJ       = "::BDYSBJ::"; // body without subject (HTML elements)
        public const string WDBVAL_HEADER_AWL           = "::AWL::";
        public const string WDBVAL_HEADER_HDRLIST       = "::HDRLIST::";
        public const string WDBVAL_HEADER_SIMPLEKEY     = "::SIMPLEKEY::";
        public const string WDBVAL_HEADER_EMLSIZE       = "::EMLSIZE::";
        public const string WDBVAL_HEADER_HASATT        = "::HASATT::";
        public const string WDBVAL_HEADER_ATTNAME       = "::ATTNAME::";
        public const string WDBVAL_HEADER_FILENAME      = "::FILENAME::";
        public const string WDBVAL_HEADER_RCVTIME       = "::RCVTIME::";
        public const string WDBVAL_HEADER_SCL           = "::SCL::";
        public const string WDBVAL_HEADER_PCL           = "::PCL::";
        public const string WDBVAL_HEADER_HASHTML       = "::HASHTML::";
        public const string WDBVAL_HEADER_RCPALIASSBJ   = "::RCPALIASSBJ::";
        public const string WDBVAL_HEADER_RCPALIASBDY   = "::RCPALIASBDY::";
        public const string WDBVAL_HEADER_FROMDIGITS    = "::FROMDIGITS::";
        public const string WDBVAL_HEADER_NULLFROM      = "::NULLFROM::";
        public const string WDBVAL_HEADER_NOBDYTXT      = "::NOBDYTXT::";
        public const string WDBVAL_HEADER_MEDIA         = "::MEDIA::";
        public const string WDBVAL_HEADER_CHARSET       = "::CHARSET::";
        public const string WDBVAL_HEADER_ONEPHRASE     = "::ONEPHRASE::";
        public const string WDBVAL_HEADER_LICDOM        = "::LICDOM::";
        public const string WDBVAL_HEADER_ANYHDR        = "::ANYHDR::";
        public const string WDBVAL_HEADER_SIMPLEADDR    = "::SIMPLEADDR::";
        public const string WDBVAL_HEADER_DNSZONE       = "::DNSZONE::";
        public const string WDBVAL_HEADER_DBLURI        = "::DBLURI::";
        public const string WDBVAL_HEADER_ALLNOT        = "::ALLNOT::";
        /// <summary>
        /// The constant names in this group say ALLOF, ONEOF, NONEOF and EXACT, but the stored text
        /// uses the EB_ALL, EB_ONE, EB_NONE and EB_EXCT forms, so data written to files carries
        /// only the latter.
        /// </summary>
        public const string WDBVAL_HEADER_ALLOF         = "::EB_ALL::";
        public const string WDBVAL_HEADER_ONEOF         = "::EB_ONE::";
        public const string WDBVAL_HEADER_NONEOF        = "::EB_NONE::";
        public const string WDBVAL_HEADER_EXACT         = "::EB_EXCT::";
        /// <summary>
        /// Same four forms as the group above with BDY added to the token text; each value is
        /// distinct from its counterpart, so the two groups never match each other in a string
        /// comparison.
        /// </summary>
        public const string WDBVAL_HEADER_BDY_ALLOF     = "::EB_BDY_ALL::";
        public const string WDBVAL_HEADER_BDY_ONEOF     = "::EB_BDY_ONE::";
        public const string WDBVAL_HEADER_BDY_NONEOF    = "::EB_BDY_NONE::";
        public const string WDBVAL_HEADER_BDY_EXACT     = "::EB_BDY_EXCT::";
        /// <summary>
        /// Unlike the markers above, this is a plain lower-case header name with no colons around
        /// it.
        /// </summary>
        public const string WDBVAL_HEADER_SUBJECT        = "subject";
        /// <summary>
        /// These are lower-case, while bool.ToString() yields "True" and "False", so an ordinal
        /// comparison against ToString output would not match.
        /// </summary>
        public const string WDBVAL_BOOLTRUE              = "true";
        public const string WDBVAL_BOOLFALSE             = "false";
        /// <summary>
        /// The codes run 0 to 3; the two storable outcomes described in the comments are the two
        /// lowest values, so a result of VALID_ERROR or higher marks an entry that is not stored.
        /// </summary>
        public const int    VALID_OK                     = 0; // Proper data entry, everything will be stored without effort
        public const int    VALID_WARNING                = 1; // Proper data entry, but will be truncated and a warning is added to the log
        public const int    VALID_ERROR                  = 2; // Invalid data entry, not valid for storage
        public const int    VALID_UNEXPECTED             = 3; // Undocumented validation failure from validation algoritm

        //  Defaults used for validation or default WDB configuration file locations
        public const string CFGDAT_LISTSDIRV8           = "configv8\\lists\\";
        /// <summary>
        /// Directory names are relative and end with a backslash, so they can be appended straight
        /// after a base path that already ends with a separator; the lists directory above sits
        /// inside this one.
        /// </summary>
        public const string CFGDAT_CFGDIRV8             = "configv8\\";
        public const string CFGDAT_ARCHIVEDIR           = "archive\\";
        public const string CFGDAT_LOGDIR               = "logs\\";
        public const string CFGDAT_TEMPDIR              = "works\\";
        public const string CFGDAT_QCACHE_DIR           = "qcache\\";
        public const string CFGDAT_BAK_DIR              = "backup\\";
        /// <summary>
        /// A bare file name with no directory part, unlike the directory constants above it.
        /// </summary>
        public const string CFGDAT_IMPORTRPT_LOG        = "ImportReport.log";
        /// <summary>
        /// The data file names below are bare names without a directory; most of the accept and
        /// deny files come in pairs for the same kind of data, while the character, sender and rule
        /// files stand alone.
        /// </summary>
        public const string WDB_MAINCFG_FILE            = "wdbimftdat.dat";
        public const string WDB_KEYSETS_FILE            = "keysets.dat";
        public const string WDB_RULESTORE_FILE          = "imftkeys.dat";
        public const string WDB_ADVRULES_FILE           = "advrules.dat";
        public const string WDB_SBJACCEPT_FILE          = "wdbsbjaccept.dat";
        public const string WDB_SBJDENY_FILE            = "wdbsbjdeny.dat";
        public const string WDB_BDYACCEPT_FILE          = "wdbbdyaccept.dat";
        public const string WDB_BDYDENY_FILE            = "wdbbdydeny.dat";
        public const string WDB_BDYSBJACCEPT_FILE       = "wdbbdysbjaccept.dat";
        public const string WDB_BDYSBJDENY_FILE         = "wdbbdysbjdeny.dat";
        public const string WDB_FROMACCEPT_FILE         = "wdbfromaccept.dat";
        public const string WDB_FROMDENY_FILE           = "wdbfromdeny.dat";
        public const string WDB_TOACCEPT_FILE           = "wdbtoaccept.dat";
        public const string WDB_TODENY_FILE             = "wdbtodeny.dat";
        public const string WDB_IPACCEPT_FILE           = "wdbipaccept.dat";
        public const string WDB_IPDENY_FILE             = "wdbipdeny.dat";
        public const string WDB_CHARDENY_FILE           = "wdbchardeny.dat";
        public const string WDB_FILEACCEPT_FILE         = "wdbfileaccept.dat";
        public const string WDB_FILEDENY_FILE           = "wdbfiledeny.dat";
        public const string WDB_SENDERAWL_FILE          = "wdbsenderawl.dat";
        /// <summary>
        /// The angle brackets are not allowed in Windows file names, so this tag cannot be mistaken
        /// for a real archive file name.
        /// </summary>
        public const string QUAR_NOTARCHIVED_TAG        = "<not archived>";
        /// <summary>
        /// The database file and the script file are a pair of bare names, kept apart from the .dat
        /// files above.
        /// </summary>
        public const string QUAR_CACHE_DB               = "CacheDB.sdf";
        public const string QUAR_CACHE_SCHEMA           = "CacheSchema.sql";

        // Used by COMReg.dll as quick accessor for directory to use for Exchange toolbox installation
        [DllImport("Comreg07.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint GetExchVersion(IntPtr lpReserved);

        // Used by BackupHlp.dll to make a selfprotected backup with progress
        [DllImport("BackupHlp.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint DoBackup([MarshalAs(UnmanagedType.BStr), In] string sPath, [MarshalAs(UnmanagedType.BStr), Out] out string sFileOut, [MarshalAs(UnmanagedType.BStr), Out] out string sErrOut, BackProgress lpfnCall, IntPtr lParam);
        /// <summary>
        /// Callback for the backup and restore entries below; the marshaler keeps the delegate
        /// alive only for the length of the call it is passed to, so if the native side used it
        /// after returning, the caller would have to hold a reference to it.
        /// </summary>
        public delegate uint BackProgress([MarshalAs(UnmanagedType.BStr), In] string sText, IntPtr lParam);

        // Used by BackupHlp.dll to restore a selfprotected backup with progress
        [DllImport("BackupHlp.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint DoRestore([MarshalAs(UnmanagedType.BStr), In] string sBakPath, int iFlags, uint bPathFix, [MarshalAs(UnmanagedType.BStr), Out] out string sErrOut, BackProgress lpfnCall, IntPtr lParam);

        // DNSResolve.dll
        [DllImport("DNSResolve.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestDNS(uint uDNSIP);
        /// <summary>
        /// Takes no arguments and returns a uint status like the other DNS entries.
        /// </summary>
        [DllImport("DNSResolve.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestClearDNS();
        /// <summary>
        /// The only DNS adder that takes its address as text; the other adders and HrTestDNS take a
        /// uint.
        /// </summary>
        [DllImport("DNSResolve.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestAddDNS_STR([MarshalAs(UnmanagedType.BStr), In] string sDNSIp);
        /// <summary>
        /// Same signature as the HOST variant below; the two differ only in the exported name they
        /// bind to.
        /// </summary>
        [DllImport("DNSResolve.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestAddDNS_NET(uint uDNSIP);
        [DllImport("DNSResolve.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestAddDNS_HOST(uint uDNSIP);
        /// <summary>
        /// The three entries from here on return a uint, fill the out uStage value, and hand back
        /// the sRpt text as a BSTR that the marshaler converts to a managed string and frees.
        /// </summary>
        [DllImport("DNSResolve.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestDNS_IPList([MarshalAs(UnmanagedType.BStr), In] string sProvider, uint uQIp, out uint uStage, [MarshalAs(UnmanagedType.BStr), Out] out string sRpt);
        /// <summary>
        /// Same shape as the IP list test above, but the queried item is passed as a BSTR string
        /// instead of a uint.
        /// </summary>
        [DllImport("DNSResolve.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestDNS_URIList([MarshalAs(UnmanagedType.BStr), In] string sProvider, [MarshalAs(UnmanagedType.BStr), In] string sURI, out uint uStage, [MarshalAs(UnmanagedType.BStr), Out] out string sRpt);
        /// <summary>
        /// Takes only the provider string, with no address or URI to query.
        /// </summary>
        [DllImport("DNSResolve.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrTestDNS_Provider([MarshalAs(UnmanagedType.BStr), In] string sProvider, out uint uStage, [MarshalAs(UnmanagedType.BStr), Out] out string sRpt);

        // Validation functions from the Validat.dll
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void ClassifyExpression([MarshalAs(UnmanagedType.BStr), In] string sExpression, [MarshalAs(UnmanagedType.BStr), Out] out string sParts);
        /// <summary>
        /// The two enum arguments are passed as their underlying integer values, so the managed
        /// enum numbering must match what the native side expects.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void SimpleRuleTxtDesc([MarshalAs(UnmanagedType.BStr), In] string sHeader, wdbnet20.WDBCondType condType, wdbnet20.WDBOperationType operType, int iSCL, [MarshalAs(UnmanagedType.BStr), In] string sValue, [MarshalAs(UnmanagedType.BStr), Out] out string sDesc);
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void ExpressionTxtDesc([MarshalAs(UnmanagedType.BStr), In] string sExpression, [MarshalAs(UnmanagedType.BStr), Out] out string sDesc);
        /// <summary>
        /// This and the description entries after it each turn one input into a text description
        /// returned through an out BSTR, and return nothing themselves.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void AddressTxtDesc([MarshalAs(UnmanagedType.BStr), In] string sAddress, [MarshalAs(UnmanagedType.BStr), Out] out string sDesc);
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void FilenameTxtDesc([MarshalAs(UnmanagedType.BStr), In] string sName, [MarshalAs(UnmanagedType.BStr), Out] out string sDesc);
        /// <summary>
        /// The address is passed as a 64-bit ulong and the pair kind as the integer value of its
        /// enum.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void IPTxtDesc(ulong uIP, wdbnet20.WDBIPPair pairType, [MarshalAs(UnmanagedType.BStr), Out] out string sDesc);
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void LangTxtDesc(ulong uLangs, [MarshalAs(UnmanagedType.BStr), Out] out string sDesc);
        /// <summary>
        /// Rec is marshaled as a COM interface pointer, so the object passed must be one that can
        /// be exposed to COM, such as a runtime callable wrapper.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint ListImport([MarshalAs(UnmanagedType.BStr), In] string sHeader, [MarshalAs(UnmanagedType.BStr), In] string sPath, [MarshalAs(UnmanagedType.Interface), In] object Rec, [MarshalAs(UnmanagedType.BStr), Out] out string sReport);
        /// <summary>
        /// ANSI entries like this one throw on characters with no ANSI equivalent instead of
        /// substituting a best-fit character. The StringBuilder buffer is sized from its capacity,
        /// so iMax should not exceed that capacity.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void DefaultArcPath([MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sPath, int iMax);
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void DefaultRptPath([MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sPath, int iMax);
        
        /// <summary>
        /// From here to the picker entries, each call takes a base path in and writes the derived
        /// path into the caller's StringBuilder, bounded by iMax.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void MainArcCmnPath([MarshalAs(UnmanagedType.LPStr), In] string sArcPath, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sPath, int iMax);
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void MainArcPath([MarshalAs(UnmanagedType.LPStr), In] string sArcPath, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sPath, int iMax);
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void MainHtmPath([MarshalAs(UnmanagedType.LPStr), In] string sRptPath, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sPath, int iMax);
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void MainLogCmnPath([MarshalAs(UnmanagedType.LPStr), In] string sRptPath, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sPath, int iMax);
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void MainLogPath([MarshalAs(UnmanagedType.LPStr), In] string sRptPath, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sPath, int iMax);
        /// <summary>
        /// Text goes in and comes back as ANSI, so an address with characters outside the ANSI code
        /// page throws before the call is made.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrUserPicker(ulong hWnd, [MarshalAs(UnmanagedType.LPStr), In] string sEmailIn, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sEmailOut, int iMax);
        /// <summary>
        /// Takes two input strings and one output buffer, with iMax bounding only the output
        /// buffer.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern uint HrFolderPicker(ulong hWnd, [MarshalAs(UnmanagedType.LPStr), In] string sTitle, [MarshalAs(UnmanagedType.LPStr), In] string sInitialFolder, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sFolderOut, int iMax);
        
        /// <summary>
        /// This pair moves a 64-bit uLangs value into and out of a COM record object; LangTxtDesc
        /// takes the same ulong type.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint WriteCharsetRec(ulong uLangs, [MarshalAs(UnmanagedType.Interface), In] object Rec);
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint ReadCharsetRec([MarshalAs(UnmanagedType.Interface), In] object Rec, out ulong uLangs);
        /// <summary>
        /// Returns the possibly altered value in sValueOut and a text report, alongside a uint
        /// result.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint ValidateTextData([MarshalAs(UnmanagedType.BStr), In] string sHeader, [MarshalAs(UnmanagedType.BStr), In] string sValue, [MarshalAs(UnmanagedType.BStr), Out] out string sValueOut, [MarshalAs(UnmanagedType.BStr), Out] out string sReport);
        /// <summary>
        /// Unlike the other text inputs here, sValueIn is passed as a plain null-terminated wide
        /// string rather than a BSTR; uFailEmpty is a uint flag rather than a bool.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint ValidateGeneral(wdbnet20.WDBValidType valTyp, [MarshalAs(UnmanagedType.LPWStr), In] string sValueIn, [MarshalAs(UnmanagedType.BStr), Out] out string sValueOut, uint uFailEmpty, out ulong uVal);
        /// <summary>
        /// Two separate output buffers, each with its own maximum, so each StringBuilder needs its
        /// own matching capacity.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true, CallingConvention = CallingConvention.StdCall)]
        public static extern uint LicenseInfo([MarshalAs(UnmanagedType.Interface), In] object Wdb, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sShortDesc, int uiShortMax, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder sLongDesc, int dwLongMax);
        /// <summary>
        /// Takes no flags or output; the only input is the COM object, and the outcome is the uint
        /// return.
        /// </summary>
        [DllImport("ValiDat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint ForceThisDomain([MarshalAs(UnmanagedType.Interface), In] object Wdb);

        /// <summary>
        /// Like ForceThisDomain, it takes the same kind of COM object argument and returns only a
        /// status.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint CfgDBCheck([MarshalAs(UnmanagedType.Interface), In] object Wdb);
        /// <summary>
        /// These two native readers give back an unsigned value; the overloads below take out long
        /// instead, and the compiler picks between them by the out argument's type.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint ReadQWORD([MarshalAs(UnmanagedType.Interface), In] object Collection, uint uIdx, out ulong uVal);
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern uint ReadRecQWORD([MarshalAs(UnmanagedType.Interface), In] object Rec, wdbnet20.WDBID Prop, out ulong uVal);
        /// <summary>
        /// Calls the native unsigned reader and reinterprets its 64 bits as signed; for example
        /// 0xFFFFFFFFFFFFFFFF comes back as -1, and any value above long.MaxValue turns negative.
        /// </summary>
        public static uint ReadQWORD([MarshalAs(UnmanagedType.Interface), In] object Collection, uint uIdx, out long lVal)
        {
            UInt64 uLong;
            // The native status is returned unchanged, and lVal is assigned whether or not the
            // call reports success.
            uint iRet = ReadQWORD(Collection, uIdx, out uLong);
            // unchecked keeps the conversion from throwing even if the project enables overflow
            // checking.
            lVal = unchecked((long)uLong);
            return iRet;
        }
        /// <summary>
        /// Same conversion as the collection overload above, but the value is read from a record by
        /// property id instead of by index.
        /// </summary>
        public static uint ReadRecQWORD([MarshalAs(UnmanagedType.Interface), In] object Rec, wdbnet20.WDBID Prop, out long lVal)
        {
            UInt64 uLong;
            uint iRet = ReadRecQWORD(Rec, Prop, out uLong);
            lVal = unchecked((long)uLong);
            return iRet;
        }

        /// <summary>
        /// Returns an int rather than the uint used by most entries, with both values handed back
        /// as BSTRs.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int ReadSrvCred([MarshalAs(UnmanagedType.BStr), Out] out string sSQLUsr, [MarshalAs(UnmanagedType.BStr), Out] out string sSQLPass);
        /// <summary>
        /// This and the next declaration bind the same HashTextString export in two different DLLs,
        /// so the managed names carry a suffix to stay distinct.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, EntryPoint = "HashTextString")]
        public static extern int HashTextString86([MarshalAs(UnmanagedType.BStr), In] string sTextIn, [MarshalAs(UnmanagedType.BStr), Out] out string sHash);
        [DllImport("ValiDat64.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, EntryPoint = "HashTextString")]
        public static extern int HashTextString64([MarshalAs(UnmanagedType.BStr), In] string sTextIn, [MarshalAs(UnmanagedType.BStr), Out] out string sHash);
        /// <summary>
        /// Chooses the DLL that matches the running process: a pointer size of 4 bytes means a
        /// 32-bit process and ValiDat.dll, any other size uses ValiDat64.dll.
        /// </summary>
        public static int HashTextString(string sTextIn, out string sHash)
        {
            // Only the chosen DLL is loaded, since P/Invoke resolves a DLL on the first call to
            // one of its entries.
            if (IntPtr.Size == sizeof(Int32))
            {
                return HashTextString86(sTextIn, out sHash);
            }
            return HashTextString64(sTextIn, out sHash);
        }
        /// <summary>
        /// Booleans are marshaled as 4-byte Win32 BOOL values; the call returns an enum result and
        /// also reports a server id, a database kind and an int error code through out parameters.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern wdbnet20.RegQSrv QSrvRegister([MarshalAs(UnmanagedType.BStr), In] string sSQLSrv, [MarshalAs(UnmanagedType.BStr), In] string sSQLDB, [MarshalAs(UnmanagedType.BStr), In] string sSQLUsr, [MarshalAs(UnmanagedType.BStr), In] string sSQLPass, [MarshalAs(UnmanagedType.Bool), In] bool bWinAuth, [MarshalAs(UnmanagedType.Bool), In] bool bFailExist, out uint iSrvId, out wdbnet20.QDBTyp dbTypOut, out int hrErr);
        /// <summary>
        /// bSkipLogin has no MarshalAs attribute, but the default P/Invoke marshaling for bool is
        /// also the 4-byte Win32 BOOL, so it matches bWinAuth.
        /// </summary>
        [DllImport("ValiDat.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern wdbnet20.RegQSrv QSrvUnRegister([MarshalAs(UnmanagedType.BStr), In] string sSQLSrv, [MarshalAs(UnmanagedType.BStr), In] string sSQLDB, [MarshalAs(UnmanagedType.BStr), In] string sSQLUsr, [MarshalAs(UnmanagedType.BStr), In] string sSQLPass, [MarshalAs(UnmanagedType.Bool), In] bool bWinAuth, uint iSrvId, bool bSkipLogin, out int hrErr);



        // For interchangeability of xml cfg ruleset settings files through COM between Exchange, SMTP and DB quarantine
        public const char EXP_SEP = '\t';   // Single tab
    }
}
