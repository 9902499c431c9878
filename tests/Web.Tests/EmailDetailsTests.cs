/*
 * Opens emaildetails.aspx through Browser as admin. Subject reads the subject textbox out of the
 * returned HTML, and the second test walks from one row of the subject-sorted list to the next
 * e-mail by posting NextBtn.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Web.Tests
{
    // emaildetails.aspx over HTTP, as a moderator opens an e-mail of the sample data.
    public class EmailDetailsTests
    {
        static string Subject(Browser b)
        {
            // The pattern expects the value attribute before the id in the input tag. It returns
            // "" when nothing matches, and HtmlDecode turns entities back into text.
            return HttpUtility.HtmlDecode(Regex.Match(b.Html, "value=\"([^\"]*)\"[^>]*id=\"ctl00_ContentPlaceHolder1_emailsummary1_tbSubject\"").Groups[1].Value);
        }

        [Fact]
        public void DetailsShowTheSubjectAndAnAttachment()
        {
            var b = new Browser().LogIn("admin", "Admin#2024").Get("emaildetails.aspx?id=2");
            Assert.Equal("Meeting notes for Monday", Subject(b));
            Assert.Matches("class=\"attachment\"[^>]*>notes.pdf</a>", b.Html);
            Assert.Contains("value=\"application/pdf\"", b.Html);
        }

        [Fact]
        public void NextLeadsToTheFollowingEmailOfTheList()
        {
            // The list sorted by subject: the details of one row, then Next, show the row after it.
            var b = new Browser().LogIn("admin", "Admin#2024").Get("default.aspx?sort=SubjectHdr&dir=ASC");
            var rows = Regex.Matches(b.Html, "href=\"(emaildetails\\.aspx\\?id=[^\"]+)\"[^>]*>([^<]+)</a>");
            Assert.True(rows.Count >= 3);
            // Row 1 is used, not row 0, so the row after it (row 2) exists as the expected Next
            // target.
            string page = HttpUtility.HtmlDecode(rows[1].Groups[1].Value);
            b.Get(page);
            Assert.Equal(HttpUtility.HtmlDecode(rows[1].Groups[2].Value), Subject(b));
            // NextBtn is an image button, and browsers post those as name.x and name.y click
            // coordinates.
            b.Post(page, new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$NextBtn.x", "5" }, { "ctl00$ContentPlaceHolder1$NextBtn.y", "5" } });
            Assert.Equal(HttpUtility.HtmlDecode(rows[2].Groups[2].Value), Subject(b));
        }
    }
}
