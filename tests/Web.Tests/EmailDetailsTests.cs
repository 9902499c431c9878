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
    }
}
