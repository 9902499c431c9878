using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarbeLix.Data;
using Xunit;

namespace Database.Tests
{
    /// <summary>Reloads stubs/SampleData before the tests, so each run starts from the same rows.</summary>
    public class SampleData
    {
        public static readonly string Database = Environment.GetEnvironmentVariable("GLX_DATABASE") ?? "GarbeLixQuar";

        public SampleData()
        {
            // Four folders up from the test output folder is the folder that holds stubs/, and the
            // script path is relative to it.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            // The database name is the script's argument. With UseShellExecute false, bash is
            // started directly in that folder.
            var p = Process.Start(new ProcessStartInfo("bash", "stubs/SampleData/load.sh " + Database) { WorkingDirectory = root, UseShellExecute = false });
            p.WaitForExit();
            // A failing load makes the fixture throw, so every test in the class fails instead of
            // running on stale rows.
            if (p.ExitCode != 0) throw new Exception("stubs/SampleData/load.sh failed");
        }
    }

    /// <summary>IMFConnection against the SQL Server stand-in holding the create script and the sample data.</summary>
    public class QuarantineDatabaseTests : IClassFixture<SampleData>
    {
        private readonly IMFConnection db = new IMFConnection(
            "Driver={ODBC Driver 13 for SQL Server};Server=127.0.0.1,1433;Database=" + SampleData.Database + ";Uid=" +
            (Environment.GetEnvironmentVariable("GLX_SQL_USER") ?? "glxadmin") + ";Pwd=" +
            (Environment.GetEnvironmentVariable("GLX_SQL_PASSWORD") ?? "GlxAdmin#1") + ";", 30);

        [Fact]
        public void AuthenticateUserChecksThePassword()
        {
            // The right password gives the user's ID, 1. A wrong one gives null rather than
            // throwing.
            Assert.Equal(1, db.AuthenticateUser("admin", "Admin#2024"));
            Assert.Null(db.AuthenticateUser("admin", "wrong"));
        }

        [Fact]
        public void PagedEmailsFilteredBySenderDomainAndOrdered()
        {
            int total;
            // User 1, page 2, two rows a page. Four mails match the domain pattern, so the second
            // page holds the third and fourth in subject-then-time order.
            var rows = db.GetPagedUserEmails(1, 2, 2, out total, "SubjectHdr ASC, JobTime ASC",
                IMFConnection.GetWhereClauseSender("*@cheap-pharma.example"));
            Assert.Equal(4, total);
            Assert.Equal(new[] { "18", "28" }, rows.Select(r => r.EmailID).ToArray());
            Assert.Equal("Pills delivered overnight", rows[0].SubjectHdr);
            Assert.True(rows[0].CanDelete);
            // A page past the end of the filtered list gives its last page.
            rows = db.GetPagedUserEmails(1, 5, 2, out total, "SubjectHdr ASC, JobTime ASC",
                IMFConnection.GetWhereClauseSender("*@cheap-pharma.example"));
            // The total counts the whole filtered list, not the page, so it stays 4.
            Assert.Equal(4, total);
            Assert.Equal(new[] { "18", "28" }, rows.Select(r => r.EmailID).ToArray());
        }

        [Fact]
        public void EmailDetailsWithAttachmentsHeadersAndNeighbours()
        {
            // The previous and next IDs are checked with the recipient filter passed in, and with
            // it they are 1 and 5.
            var d = db.GetEmailDetails(1, db.GetUserRecord(1), "2", null, IMFConnection.GetWhereClauseRecipient("john.doe@example.com"));
            Assert.Equal("Meeting notes for Monday", d.SubjectHdr);
            Assert.Equal(new[] { "notes.pdf", "agenda.docx" }, d.Attachments.Select(a => a.Name).ToArray());
            Assert.Equal(48213, d.Attachments[0].Size);
            Assert.Equal(9, d.HeaderPairs.Count);
            Assert.Equal("Received", d.HeaderPairs[0].Header);
            Assert.Equal("1", d.PreviousEmailID);
            Assert.Equal("5", d.NextEmailID);
        }

        [Fact]
        public void DeletedEmailLeavesTheUndecidedList()
        {
            int before, after;
            string ip = IMFConnection.GetWhereClauseIP("198.51.100.50");
            // Filtering by the sender IP keeps the list small. The count drops by exactly one, so
            // only mail 8 went away.
            Assert.Contains("8", db.GetPagedUserEmails(1, 1, 10, out before, null, ip).Select(r => r.EmailID));
            db.DeleteEmail(1, "8");
            Assert.DoesNotContain("8", db.GetPagedUserEmails(1, 1, 10, out after, null, ip).Select(r => r.EmailID));
            Assert.Equal(before - 1, after);
        }

        [Fact]
        public void ResubmitOfSeveralRowsIsOneTransaction()
        {
            int total;
            const string rows = "[Email].[ID] IN (10,11)";
            var t = db.BeginTransaction();
            db.ResubmitEmail(1, "10", t);
            // The second resubmit fails inside the same transaction. Rolling back also undoes the
            // first, so both 10 and 11 are still listed afterwards.
            var e = Assert.ThrowsAny<Exception>(() => db.ResubmitEmail(1, "35", t));
            Assert.Contains("E-mail has already been moderated.", e.Message);
            t.Rollback();
            db.GetPagedUserEmails(1, 1, 10, out total, null, rows);
            Assert.Equal(2, total);

            t = db.BeginTransaction();
            db.ResubmitEmail(1, "10", t);
            db.ResubmitEmail(1, "11", t);
            t.Commit();
            // After the commit both mails are gone from the list, so the two calls were applied
            // together.
            db.GetPagedUserEmails(1, 1, 10, out total, null, rows);
            Assert.Equal(0, total);
        }

        [Fact]
        public void GeneralReportTotals()
        {
            var gsd = db.GeneralSpamDetectionReport(1);
            Assert.Equal(40, gsd.TotalEmails);
            Assert.Equal(new[] { 6, 6, 5, 19 }, new[] { gsd.Action.Rerouted, gsd.Action.Deleted, gsd.Action.Rejected, gsd.Action.Accepted });
            // The decision groups are checked only through their sum, which must equal the total
            // of 40.
            Assert.Equal(40, gsd.Decision.Resubmitted + gsd.Decision.Deleted + gsd.Decision.DeletedByMaintenance + gsd.Decision.Others + gsd.Decision.NotModerated);
            Assert.Equal(16, gsd.MatchedSCLRule);
            Assert.Equal(2, gsd.SCLTotal[0]);
            Assert.Equal(6, gsd.SCLTotal[12]);
        }

        [Fact]
        public void UpdatePasswordRefusesAWrongCurrentPassword()
        {
            // A wrong current password throws, and the message is checked rather than an error
            // number.
            var e = Assert.ThrowsAny<Exception>(() => db.UpdatePassword(2, "not-the-password", "New#2024"));
            Assert.Contains("Current password is not correct.", e.Message);
        }
    }
}
