/*
 * Browser keeps one cookie jar across requests, so the login cookie from LogIn carries into every
 * later Get and Post. Both Get and Post go through Send, which stores the final URL after
 * redirects and the page HTML. Post rebuilds the form from the hidden inputs of the page last
 * loaded, then lays the caller's fields over them, so it must follow a Get (or Post) of the same
 * page. SiteTests uses a new Browser for each separate session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Web.Tests
{
    // Runs against the site start.sh serves (GLX_SITE_URL, default http://127.0.0.1:8080/), as a
    // browser would: one cookie jar, a user agent the pages support, the forms' hidden fields posted back.
    class Browser
    {
        /// <summary>
        /// Base ends in "/", so relative paths such as "login.aspx" resolve under it instead of
        /// replacing its last segment.
        /// </summary>
        static readonly string Base = Environment.GetEnvironmentVariable("GLX_SITE_URL") ?? "http://127.0.0.1:8080/";
        /// <summary>
        /// Agent is public so tests can swap in an old browser's string, which the site redirects
        /// to unsupportedbrowser.aspx.
        /// </summary>
        public string Agent = "Mozilla/5.0 (X11; Linux aarch64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0.0.0 Safari/537.36";
        readonly CookieContainer cookies = new CookieContainer();
        public string Url, Html;

        public Browser Get(string path) { return Send(path, null); }

        public Browser Post(string path, IDictionary<string, string> fields)
        {
            var form = new Dictionary<string, string>();
            // Takes every input tag that contains type="hidden", and reads its name and value
            // separately; a missing value gives "". Values are HTML-decoded so the raw text is
            // what gets posted back.
            foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
                form[Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value] = HttpUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            // Caller fields override hidden fields of the same name, for example __EVENTTARGET.
            foreach (var f in fields) form[f.Key] = f.Value;
            var body = new StringBuilder();
            // Keys and values are percent-encoded and joined with "&"; for example "ctl00$X" is
            // sent as "ctl00%24X".
            foreach (var f in form) body.Append(body.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value));
            return Send(path, body.ToString());
        }

        Browser Send(string path, string body)
        {
            var req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Base), path));
            req.CookieContainer = cookies;
            req.UserAgent = Agent;
            // A null body means GET; any body, even an empty one, makes it a POST.
            if (body != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                using (var w = new StreamWriter(req.GetRequestStream())) w.Write(body);
            }
            // Redirects are followed by default, so Url ends up as the page finally reached. The
            // tests use that page to tell where login or logout sent them.
            using (var resp = (HttpWebResponse)req.GetResponse())
            using (var r = new StreamReader(resp.GetResponseStream()))
            {
                Url = resp.ResponseUri.AbsolutePath;
                Html = r.ReadToEnd();
            }
            return this;
        }

        const string P = "ctl00$ContentPlaceHolder1$";

        public Browser LogIn(string user, string password)
        {
            // ReturnUrl is /myaccount.aspx in encoded form, so a successful login lands there
            // while a failed one stays on login.aspx.
            string page = "login.aspx?ReturnUrl=%2fmyaccount.aspx";
            // The Get comes first so Post has the login page's hidden fields to send back.
            return Get(page).Post(page, new Dictionary<string, string> {
                { P + "tbLogin", user }, { P + "tbPassword", password }, { P + "btnLogin", "Login" } });
        }

        // The page's script shows one of its popups when the flag written into it is true.
        public bool ChangePassword(string current, string next, string popup, string confirm = null)
        {
            // confirm defaults to next; passing a different confirm tests a mismatched
            // confirmation.
            Get("changepwd.aspx").Post("changepwd.aspx", new Dictionary<string, string> {
                { P + "tbOldPwd", current }, { P + "tbNewPwd", next }, { P + "tbConfirmPwd", confirm ?? next }, { P + "OKBtn", "OK" } });
            // popup goes into the pattern unescaped, so it must contain no regex special
            // characters.
            return Regex.IsMatch(Html, @"if\(\s*true\s*\)\s*\{\s*changeToVisible\('" + popup + @"'\)");
        }
    }

    public class SiteTests
    {
        [Fact]
        public void LogInAndOpenMyAccount()
        {
            var b = new Browser().LogIn("jdoe", "Jdoe#2024");
            Assert.Equal("/myaccount.aspx", b.Url);
            Assert.Contains("jdoe", b.Html);
            Assert.Contains("john.doe@example.com", b.Html);
        }

        [Fact]
        public void WrongPasswordShowsTheLoginError()
        {
            var b = new Browser().LogIn("jdoe", "not-the-password");
            Assert.Equal("/login.aspx", b.Url);
            Assert.Contains("class=\"invalid\"", b.Html);
        }

        [Fact]
        public void ChangePasswordThenLogInWithTheNewOne()
        {
            var b = new Browser().LogIn("auditor", "Audit#2024");
            // The confirmation differs from the new password, so no passwordChanged popup shows
            // and the old password stays.
            Assert.False(b.ChangePassword("Audit#2024", "Audit#New1", "passwordChanged", "Audit#New2"));
            Assert.True(b.ChangePassword("wrong", "Audit#New1", "incorrectPassword"));
            Assert.True(b.ChangePassword("Audit#2024", "Audit#New1", "passwordChanged"));
            try
            {
                Assert.Equal("/login.aspx", new Browser().LogIn("auditor", "Audit#2024").Url);
                var again = new Browser().LogIn("auditor", "Audit#New1");
                Assert.Equal("/myaccount.aspx", again.Url);
            }
            finally
            {
                // Restores the original password even when an assertion above fails, so later runs
                // can still log in as auditor.
                Assert.True(new Browser().LogIn("auditor", "Audit#New1").ChangePassword("Audit#New1", "Audit#2024", "passwordChanged"));
            }
        }

        [Fact]
        public void LogOutReturnsToTheLoginPage()
        {
            var b = new Browser().LogIn("jdoe", "Jdoe#2024");
            // Posts the logout button as __EVENTTARGET, the way its postback link does.
            b.Post("myaccount.aspx", new Dictionary<string, string> { { "__EVENTTARGET", "ctl00$LogoutBtn" } });
            Assert.Equal("/login.aspx", b.Url);
            // After logout the session is gone, so the protected page redirects back to login.
            Assert.Equal("/login.aspx", b.Get("myaccount.aspx").Url);
        }

        [Fact]
        public void DisabledUserAndOldBrowserGetTheirErrorPages()
        {
            var b = new Browser().LogIn("olduser", "Old#2024");
            Assert.Equal("/error.aspx", b.Url);
            Assert.Contains("disabled", b.Html);
            var old = new Browser { Agent = "Mozilla/4.0 (compatible; MSIE 5.5; Windows NT 5.0)" };
            Assert.Equal("/unsupportedbrowser.aspx", old.Get("login.aspx").Url);
            var ie9 = new Browser { Agent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)" };
            Assert.Equal("/login.aspx", ie9.Get("login.aspx").Url);
        }

        [Fact]
        public void UnknownPageGoesToPageNotFound()
        {
            var b = new Browser().Get("no-such-page.aspx");
            Assert.Equal("/pagenotfound.aspx", b.Url);
        }
    }
}
