using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
    // default.aspx (the e-mail list) over HTTP against the sample data, with start.sh's settings
    // (EmailPageSize 20): the list, the sender filter and a delete, posted as full postbacks.
    public class EmailListTests
    {
        const string Grid = "ctl00$ContentPlaceHolder1$emailgrid1$";

        static string Total(Browser b)
        {
            return Regex.Match(b.Html, "_lblPage\"[^>]*>([^<]*)<.*?_lblRecordCount\"[^>]*>([^<]*)<", RegexOptions.Singleline)
                .Groups[1].Value + " - " + Regex.Match(b.Html, "_lblRecordCount\"[^>]*>([^<]*)<").Groups[1].Value;
        }

        // A browser posts the filter's checked date radio button with every postback.
        static Dictionary<string, string> Form(params string[] fields)
        {
            var form = new Dictionary<string, string> { { Grid + "EmailFilter$date", "rbSpecificDay" } };
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return form;
        }

        static MatchCollection Subjects(Browser b)
        {
            return Regex.Matches(b.Html, "<a id=\"[^\"]*lnkSubjectHdr[^\"]*\"[^>]*href=\"emaildetails.aspx\\?id=(\\d+)[^\"]*\">([^<]*)</a>");
        }

        [Fact]
        public void FirstPageOfAUsersListWithItsTotal()
        {
            // jdoe sees the mail of his own addresses: 20 undecided e-mails, all on one page.
            var b = new Browser().LogIn("jdoe", "Jdoe#2024").Get("default.aspx?f1=a");
            Assert.Equal("/default.aspx", b.Url);
            Assert.Equal("Page 1 of 1 - 20 e-mails", Total(b));
            var rows = Subjects(b);
            Assert.Equal(19, rows.Count); // e-mail 22 has no subject, so no link
            Assert.Equal("1", rows[0].Groups[1].Value); // the newest first
        }

        [Fact]
        public void ListFilteredBySender()
        {
            var b = new Browser().LogIn("admin", "Admin#2024").Get("default.aspx");
            b.Post("default.aspx", Form(Grid + "EmailFilter$ddlFilterBy", "sender", Grid + "EmailFilter$tbFilterEmail", "deals@cheap-pharma.example",
                Grid + "EmailFilter$FilterBtn.x", "5", Grid + "EmailFilter$FilterBtn.y", "5"));
            Assert.Equal("Page 1 of 1 - 4 e-mails", Total(b));
            var ids = new List<string>();
            foreach (Match m in Subjects(b)) ids.Add(m.Groups[1].Value);
            Assert.Equal(new[] { "1", "9", "18", "28" }, ids);
        }

        [Fact]
        public void DeleteOneEmail()
        {
            // E-mail 33 ("Maintenance window", server MAIL2, accepted): no other web test reads it,
            // it is not in jdoe's list nor in the blocked list, and it is far from the e-mails
            // whose neighbours the details tests follow.
            var b = new Browser().LogIn("admin", "Admin#2024").Get("default.aspx?f1=a&sort=jobtime&dir=asc");
            int before = int.Parse(Regex.Match(Total(b), @"- (\d+) e-mails").Groups[1].Value);
            var row = Regex.Match(b.Html, "<tr[^>]*>(?:(?!</tr>).)*?__doPostBack\\(&#39;([^&]*lnkDelete)&#39;(?:(?!</tr>).)*?emaildetails.aspx\\?id=33&", RegexOptions.Singleline);
            Assert.True(row.Success);
            b.Post("default.aspx?f1=a&sort=jobtime&dir=asc", Form("__EVENTTARGET", row.Groups[1].Value));
            Assert.DoesNotContain("emaildetails.aspx?id=33&", b.Html);
            Assert.Contains(" - " + (before - 1) + " e-mails", Total(b));
        }
    }
}
