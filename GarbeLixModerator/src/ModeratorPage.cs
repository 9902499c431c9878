/*
 * Base pages for the moderator site. ModeratorPage reads connection settings from web.config and
 * validates input, and during OnInit it reads the request's User-Agent into a browser family and
 * version, sending unsupported browsers to ~/unsupportedbrowser.aspx. SecurePage builds on that:
 * it parses the logged-in identity as a numeric user ID, tests the database, loads the user
 * record, and redirects to login or an error page when any step fails. It also maps error messages
 * from the data layer to warning pages. SecureControl gives user controls the hosting SecurePage's
 * user data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Web.Configuration;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using log4net;
using GarbeLix.Data;
using DataException = GarbeLix.Data.DataException;

namespace GarbeLix.Moderator
{
    /// <summary>
    /// Browser families DecodeBrowserType can recognize; Unknown is the field's default value, so a
    /// request that matches no pattern leaves it in place and CheckBrowser redirects it.
    /// </summary>
    public enum BrowserType
    {
        Unknown,
        MSIE,
        Firefox,
        Opera,
        Safari,
        Chrome
    }

    /// <summary>
    /// Every page derived from this class decodes and checks the browser during OnInit, before any
    /// Load handler runs.
    /// </summary>
    public class ModeratorPage : System.Web.UI.Page
    {
        /// <summary>
        /// Keys looked up in web.config appSettings, not the values themselves.
        /// </summary>
        private const string _ConnectionString = "ConnectionString";
        private const string _CommandTimeout = "CommandTimeout";
        
        private static readonly ILog log = LogManager.GetLogger(typeof(ModeratorPage));

        /// <summary>
        /// Filled by DecodeBrowserType; all start at 0, and fields no pattern reaches keep that
        /// value, so an undecoded version reads as 0.0.
        /// </summary>
        private BrowserType _BrowserType;
        private int _MozillaMajorVersion;
        private int _MozillaMinorVersion;
        private int _BrowserMajorVersion;
        private int _BrowserMinorVersion;

        protected BrowserType BrowserType { get { return _BrowserType; } }
        protected int BrowserMajorVersion { get { return _BrowserMajorVersion; } }
        protected int BrowserMinorVersion { get { return _BrowserMinorVersion; } }

        /// <summary>
        /// The browser is decoded before it is checked; CheckBrowser reads only the fields
        /// DecodeBrowserType sets.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            log.Debug(">> OnInit");

            try
            {
                log.Debug("Calling base method.");
                base.OnInit(e);
                DecodeBrowserType();
                CheckBrowser();
            }
            finally
            {
                log.Debug("<< OnInit");
            }
        }

        /// <summary>
        /// Null when the appSettings key is absent.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return WebConfigurationManager.AppSettings[_ConnectionString];
            }
        }

        /// <summary>
        /// Falls back to 30 when the key is absent; a value that is present but not numeric makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        public int CommandTimeout
        {
            get
            {
                if (WebConfigurationManager.AppSettings[_CommandTimeout] != null)
                {
                    return Convert.ToInt32(WebConfigurationManager.AppSettings[_CommandTimeout]);
                }
                
                return 30;
            }
        }

        /// <summary>
        /// Cuts text longer than MaxLength and appends "...", so the result can be up to MaxLength
        /// + 3 characters; for example "abcdef" with 3 gives "abc...". Null passes through, and a
        /// negative MaxLength makes Substring throw.
        /// </summary>
        internal string LimitStrEllipses(string sValue, int MaxLength)
        {
            if (sValue == null)
            {
                return null;
            }
            else if (sValue.Length > MaxLength)
            {
                return sValue.Substring(0, MaxLength) + "...";
            }
            else
            {
                return sValue;
            }
        }

        /// <summary>
        /// Version groups 1 and 2 of each pattern hold the major and minor numbers, and
        /// DecodeBrowserType parses those groups from whichever match it kept last.
        /// </summary>
        Regex MozillaPattern = new Regex(@"^Mozilla\/(\d+)\.(\d+) ");
        Regex OperaEnginePattern = new Regex(@"^Opera\/(\d+)\.(\d+) ");
        /// <summary>
        /// Requires the "(compatible; MSIE x.y;" token straight after the Mozilla prefix.
        /// </summary>
        Regex MSIEPattern = new Regex(@"^Mozilla\/\d+\.\d+ \(compatible; MSIE (\d+)\.(\d+);");
        Regex FirefoxPattern = new Regex(@" Firefox/(\d+)\.(\d+)(\.\d+(\.\d+)?)?");
        Regex OperaPattern = new Regex(@" Version\/(\d+)\.(\d+)$");
        /// <summary>
        /// Anchored at the end: "Version/x.y" must come immediately before the final "Safari/"
        /// token.
        /// </summary>
        Regex SafariPattern = new Regex(@" Version\/(\d+)\.(\d+)(\.\d+)? Safari\/\d+\.\d+(\.\d+)?$");
        /// <summary>
        /// Needs four dotted numbers after "Chrome/" followed by a space; only the first two are
        /// captured.
        /// </summary>
        Regex ChromePattern = new Regex(@" Chrome\/(\d+)\.(\d+)\.\d+\.\d+ ");

        public bool IsValidIP(String addr)
        {
            //Validate ip address.
            Regex regexIPAddress = new Regex(@"^\s*([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}\s*$");
            bool bReturn = false;

            if (addr == "")
            {
                bReturn = false;
            }
            else
            {
                bReturn = regexIPAddress.IsMatch(addr);
            }
            return bReturn;
        }

        /// <summary>
        /// Needs letters, digits, underscore, dot or hyphen on both sides of a single @, and a
        /// final dot followed by letters or digits. Surrounding whitespace is allowed.
        /// </summary>
        public bool IsValidEmailAddress(String email)
        {
            //Validate Email address.
            Regex regexEmailAddress = new Regex(@"^\s*[0-9a-zA-Z_\.\-]+@[0-9a-zA-Z_\.\-]+\.[0-9a-zA-Z]+\s*$");
            bool bReturn = false;

            if (email == "")
            {
                bReturn = false;
            }
            else
            {
                bReturn = regexEmailAddress.IsMatch(email);
            }
            return bReturn;
        }

        /// <summary>
        /// Same domain rule as IsValidEmailAddress, but the part before @ must be a single
        /// asterisk.
        /// </summary>
        public bool IsValidDomainWildcard(String wildcard)
        {
            //Validate domain wildcard.
            Regex regexEmailAddress = new Regex(@"^\s*\*@[0-9a-zA-Z_\.\-]+\.[0-9a-zA-Z]+\s*$");
            bool bReturn = false;

            if (wildcard == "")
            {
                bReturn = false;
            }
            else
            {
                bReturn = regexEmailAddress.IsMatch(wildcard);
            }
            return bReturn;
        }

        /// <summary>
        /// Picks the browser family by trying patterns in a fixed order, and then reads the version
        /// from the last successful match. Any early return leaves BrowserType as Unknown unless it
        /// was already assigned.
        /// </summary>
        void DecodeBrowserType()
        {
            log.Debug(">> DecodeBrowserType");

            try
            {
                // Test hook
                if (Request.QueryString["skipbrowsertest"] != null ||
                    (Session != null && Session["skipbrowsertest"] != null))
                {
                    _MozillaMajorVersion = 5;
                    _MozillaMinorVersion = 0;
                    _BrowserMajorVersion = 1;
                    _BrowserMinorVersion = 0;

                    if (Session != null)
                    {
                        Session["skipbrowsertest"] = true;
                    }

                    log.Debug("Skipping browser detection. \"skipbrowsertest\" parameter was detected.");
                }

                Match match;
                // A missing User-Agent becomes an empty string, so the Match calls below get a
                // non-null input and simply fail.
                string UserAgent = this.Request.UserAgent ?? string.Empty;

                if ((match = MozillaPattern.Match(UserAgent)).Success)
                {
                    log.Debug("Mozilla pattern detected.");

                    try
                    {
                        _MozillaMajorVersion = int.Parse(match.Groups[1].Value);
                        _MozillaMinorVersion = int.Parse(match.Groups[2].Value);
                        log.DebugFormat("Mozilla version: {0}.{1}", _MozillaMajorVersion, _MozillaMinorVersion);
                    }
                    catch
                    {
                        log.Error("Could not decode Mozilla version.");
                        return;
                    }

                    // Test for standard-conformant browsers.
                    if (_MozillaMajorVersion >= 5)
                    {
                        // MSIE is tried first, then Firefox, Safari and Chrome; the first match
                        // wins. If none matches, match holds a failed match, its groups are empty,
                        // and the int.Parse below throws and is caught, so the type stays Unknown.
                        if ((match = MSIEPattern.Match(UserAgent)).Success)
                        {
                            log.Debug("Internet Explorer detected.");
                            _BrowserType = BrowserType.MSIE;
                        }
                        else if ((match = FirefoxPattern.Match(UserAgent)).Success)
                        {
                            log.Debug("Firefox detected.");
                            _BrowserType = BrowserType.Firefox;
                        }
                        else if ((match = SafariPattern.Match(UserAgent)).Success)
                        {
                            log.Debug("Safari detected.");
                            _BrowserType = BrowserType.Safari;
                        }
                        else if ((match = ChromePattern.Match(UserAgent)).Success)
                        {
                            log.Debug("Chrome detected.");
                            _BrowserType = BrowserType.Chrome;
                        }
                    }
                    // Test for 'compatiblity' flag for IE 4.0
                    else if (_MozillaMajorVersion >= 4)
                    {
                        // Mozilla 4.x agents are recognized only as MSIE. For example,
                        // "Mozilla/4.0 (compatible; MSIE 6.0; ...)" gives MSIE with groups 6 and
                        // 0, so the version is 6.0.
                        if ((match = MSIEPattern.Match(UserAgent)).Success)
                        {
                            log.Debug("Internet Explorer detected.");
                            _BrowserType = BrowserType.MSIE;
                        }
                    }
                    else
                    {
                        log.Debug("Mozilla major version < 4.");
                        return;
                    }
                }
                // Opera 9 overrides network.http.useragent.in_use to 'false',
                // and assigns arbitrary values to the UA properties.
                else if ((match = OperaEnginePattern.Match(UserAgent)).Success)
                {
                    log.Debug("Opera pattern detected.");

                    try
                    {
                        _MozillaMajorVersion = int.Parse(match.Groups[1].Value);
                        _MozillaMinorVersion = int.Parse(match.Groups[2].Value);
                        log.DebugFormat("Mozilla version: {0}.{1}", _MozillaMajorVersion, _MozillaMinorVersion);
                    }
                    catch
                    {
                        log.Error("Could not decode Mozilla version.");
                        return;
                    }

                    // The browser version comes from the trailing "Version/x.y" token rather than
                    // the engine prefix. For example, "Opera/9.80 ... Version/10.00" gives Opera
                    // 10.0.
                    if ((match = OperaPattern.Match(UserAgent)).Success)
                    {
                        log.Debug("Opera detected.");
                        _BrowserType = BrowserType.Opera;
                    }
                    else
                    {
                        log.Debug("Failed to detect Opera.");
                        return;
                    }
                }
                else
                {
                    log.Debug("Could not detect any known pattern.");
                    return;
                }

                try
                {
                    // Groups come from the family pattern that matched, not from the Mozilla
                    // prefix.
                    _BrowserMajorVersion = int.Parse(match.Groups[1].Value);
                    _BrowserMinorVersion = int.Parse(match.Groups[2].Value);
                    log.DebugFormat("Browser version: {0}.{1}", _BrowserMajorVersion, _BrowserMinorVersion);
                    return;
                }
                catch
                {
                    log.Debug("Could not decode browser version.");
                    return;
                }
            }
            finally
            {
                log.Debug("<< DecodeBrowserType");
            }
        }

        public void CheckBrowser()
        {
            log.Debug(">> CheckBrowser");

            try
            {
                // && binds tighter than ||, so each line pairs a family with its minimum major
                // version, and Unknown always redirects. For example, Firefox 2.x redirects and
                // Firefox 3.x does not. Redirect(url) ends the response, so nothing after it runs.
                if (this.BrowserType == BrowserType.MSIE && this.BrowserMajorVersion < 6 ||
                    this.BrowserType == BrowserType.Firefox && this.BrowserMajorVersion < 3 ||
                    this.BrowserType == BrowserType.Opera && this.BrowserMajorVersion < 10 ||
                    this.BrowserType == BrowserType.Safari && this.BrowserMajorVersion < 3 ||
                    this.BrowserType == BrowserType.Chrome && this.BrowserMajorVersion < 4 ||
                    this.BrowserType == BrowserType.Unknown)
                {
                    log.Debug("Redirecting to ~/unsupportedbrowser.aspx");
                    Response.Redirect("~/unsupportedbrowser.aspx");
                }

            }
            finally
            {
                log.Debug("<< CheckBrowser");
            }
        }

        /// <summary>
        /// Literal backslash-n sequences in the resource become real newlines. A missing key is
        /// logged and yields an empty string, never null.
        /// </summary>
        public string GetLocalStringResource(string resourceName)
        {
            if (this.GetLocalResourceObject(resourceName) != null)
            {
                return this.GetLocalResourceObject(resourceName).ToString().Replace("\\n", "\n");
            }

            log.ErrorFormat("Resource string with ID {0} was not found.", resourceName);

            return string.Empty;
        }

        /// <summary>
        /// Reads the keys prefix + ".ImageUrl", ".ImageWidth" and ".ImageHeight". A missing or
        /// non-numeric width or height makes int.Parse fail; the failure is swallowed and the
        /// button keeps its current size.
        /// </summary>
        public void SetImageButtonLanguage(ImageButton btn, string ResourcePrefix)
        {
            btn.ImageUrl = GetLocalStringResource(ResourcePrefix + ".ImageUrl");
            try { btn.Width = int.Parse(GetLocalStringResource(ResourcePrefix + ".ImageWidth")); }
            catch { }
            try { btn.Height = int.Parse(GetLocalStringResource(ResourcePrefix + ".ImageHeight")); }
            catch { }
        }
    }

    /// <summary>
    /// Pages that need a logged-in, enabled user and a working database; every check runs in OnInit
    /// after the browser check.
    /// </summary>
    public class SecurePage : ModeratorPage
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SecurePage));

        /// <summary>
        /// Set once in OnInit and exposed read-only through UserID and UserInfo.
        /// </summary>
        private int _UserID;
        private UserRecord _UserInfo;

        protected override void OnInit(EventArgs e)
        {
            log.Debug(">> OnInit");

            try
            {
                log.Debug("Calling base method.");
                base.OnInit(e);

                try
                {
                    // The forms identity name is expected to be the numeric user ID; a parse
                    // failure sends the request to the login page.
                    _UserID = int.Parse(this.Page.User.Identity.Name);
                    log.DebugFormat("Used logged in as {0}", _UserID);
                }
                catch
                {
                    log.Debug("User not logged in. Redirecting to ~/login.aspx");
                    Response.Redirect("~/login.aspx");
                }

                log.Debug("Connecting to data layer.");

                // The tests run in order (connection, empty database, SQL version), and each
                // exception type maps to its own error page query value.
                IMFConnection conn = new IMFConnection(ConnectionString, CommandTimeout);

                try
                {
                    log.Debug("Testing database connection.");
                    conn.TestConnection();
                    conn.TestEmptyDatabase();
                    conn.TestSQLVersion();
                }
                catch (DataException.ConnectionException)
                {
                    log.Debug("Redirecting to ~/error.aspx?m=connection");
                    Response.Redirect("~/error.aspx?m=connection");
                }
                catch (DataException.EmptyDatabaseException)
                {
                    log.Debug("Redirecting to ~/error.aspx?m=emptydb");
                    Response.Redirect("~/error.aspx?m=emptydb");	
                }
                catch (DataException.UnsupportedSchemaException)
                {
                    log.Debug("Redirecting to ~/error.aspx?m=schemamismatch");
                    Response.Redirect("~/error.aspx?m=schemamismatch");	
                }
                catch (DataException.UnsupportedSQLException)
                {
                    log.Debug("Redirecting to ~/error.aspx?m=sqlversion");
                    Response.Redirect("~/error.aspx?m=sqlversion");
                }

                log.Debug("Reading user information.");
                // A null record means the user no longer exists.
                _UserInfo = conn.GetUserRecord(UserID);
                log.Debug(_UserInfo);

                if (_UserInfo == null)
                {
                    log.Debug("Redirecting to ~/error.aspx?m=userdeleted");
                    Response.Redirect("~/error.aspx?m=userdeleted");
                }
                else if ((_UserInfo.Rights & 1) == 0)
                {
                    // Bit 0 of Rights marks the account as enabled; for example, Rights 6 gives 6
                    // & 1 = 0, so the user is treated as disabled.
                    log.Debug("Redirecting to ~/error.aspx?m=userdisabled");
                    Response.Redirect("~/error.aspx?m=userdisabled");
                }
            }
            finally
            {
                log.Debug("<< OnInit");
            }
        }

        /// <summary>
        /// Both values are only meaningful after OnInit has passed its checks.
        /// </summary>
        public int UserID { get { return _UserID; } }
        public UserRecord UserInfo { get { return _UserInfo; } }

        // Converts artificial header identifier to friendly name.
        // Unknown headers are mapped to submitted value.
        public string HeaderToFriendlyName(string header)
        {
            // Each non-letter becomes an underscore before the lookup in the global "Resource"
            // file; for example, "X-Spam-Score" becomes key "CustomX_Spam_Score". Without an
            // entry, the header comes back unchanged.
            Regex regex = new Regex("[^a-z]", RegexOptions.IgnoreCase);
            string key = "Custom" + regex.Replace(header, "_");
            object FriendlyName;

            if ((FriendlyName = GetGlobalResourceObject("Resource", key)) != null)
            {
                log.DebugFormat("Header '{0}' mapped to '{1}'", header, FriendlyName);
                return FriendlyName.ToString();
            }
            else
            {
                return header;
            }
        }

        /// <summary>
        /// Finds known data-layer messages by substring and redirects to the matching error or
        /// warning page; any other exception is thrown again to the caller.
        /// </summary>
        protected virtual void ProcessException(Exception e)
        {
            log.Debug("ProcessException: ", e);

            if (e.Message.IndexOf("User not found.") >= 0)
            {
                Response.Redirect("~/error.aspx?m=userdeleted");
            }
            else if (e.Message.IndexOf("User is disabled.") >= 0)
            {
                Response.Redirect("~/error.aspx?m=userdisabled");
            }
            else if (e.Message.IndexOf("User cannot view emails.") >= 0)
            {
                Response.Redirect("~/warn.aspx?m=cannotviewemails");
            }
            else if (e.Message.IndexOf("User does not have sufficient rights to view these particulars.") >= 0)
            {
                Response.Redirect("~/warn.aspx?m=cannotviewparticulars");
            }
            else if (e.Message.IndexOf("Email does not exist.") >= 0)
            {
                Response.Redirect("~/warn.aspx?m=emaildoesnotexists");
            }
            else if (e.Message.IndexOf("User does not have permission to view this email because it is stored on another server.") >= 0)
            {
                Response.Redirect("~/warn.aspx?m=noserveraccess");
            }
            else if (e.Message.IndexOf("User does not have permission to view this email.") >= 0)
            {
                Response.Redirect("~/warn.aspx?m=noemailpermissions");
            }
            else
            {
                log.Debug("Rethrowing unhandled exception.");
                throw e;
            }
        }
    }

    /// <summary>
    /// Must be hosted on a SecurePage, because each member casts Page with as and then dereferences
    /// the result.
    /// </summary>
    public class SecureControl : ModeratorControl
    {
        protected int UserID { get { return (this.Page as SecurePage).UserID; } }
        protected UserRecord UserInfo { get { return (this.Page as SecurePage).UserInfo; } }
        protected string HeaderToFriendlyName(string header) { return (this.Page as SecurePage).HeaderToFriendlyName(header); }
    }
}
