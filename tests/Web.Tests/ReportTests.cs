using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
    // The reports over HTTP as admin (every right, every server), against the sample data
    // (stubs/SampleData/sample.sql): figures that moderating the e-mails does not change.
    public class ReportTests
    {
        [Fact]
        public void GeneralReportCountsEveryEmailAndItsCharts()
        {
            var b = new Browser().LogIn("admin", "Admin#2024").Get("generalreport.aspx");
            Assert.Equal("/generalreport.aspx", b.Url);
            // sample.sql holds e-mails 1..40.
            Assert.Matches("id=\"ctl00_ContentPlaceHolder1_tbTotalEmails\">40<", b.Html);
            Assert.Equal(8, Regex.Matches(b.Html, "<img id=\"ctl00_ContentPlaceHolder1_\\w+Graph\"[^>]*src=\"data:image/png;base64,").Count);
        }

        [Fact]
        public void DetailedReportTopRecipient()
        {
            var b = new Browser().LogIn("admin", "Admin#2024").Get("detailedreport.aspx");
            Assert.Equal("/detailedreport.aspx", b.Url);
            // john.doe@example.com is a recipient of 17 of the sample e-mails, more than anyone else.
            var top = Regex.Match(b.Html, "id=\"ctl00_ContentPlaceHolder1_RecipientEmails\".*?</tr>\\s*<tr>\\s*<td>([^<]*)</td><td class=\"r\">(\\d+)</td>", RegexOptions.Singleline);
            Assert.Equal("john.doe@example.com", top.Groups[1].Value);
            Assert.Equal("17", top.Groups[2].Value);
        }
    }
}
