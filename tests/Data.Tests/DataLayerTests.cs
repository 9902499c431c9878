/*
 * Checks by exact string the WHERE-clause fragments that IMFConnection's static builders return,
 * and the command text DBCommand builds for stored procedures under an ODBC connection string. The
 * expected SQL shows how the builders quote, escape, combine and convert their input.
 */
using System;
using System.Data;
using System.Globalization;
using GarbeLix.Data;
using Xunit;

namespace Data.Tests
{
    public class WhereClauseTests
    {
        [Fact]
        public void EmailActionCombinations()
        {
            // The numbers are WDBOpTypes values (3 reroute, 4 delete, 5 rewrite, 6 replace).
            // Tracing the cases, the first flag gives the NOT IN list, and the second, third and
            // fourth flags add 6, 4 and 3, joined with OR. With no flag set the result is empty,
            // so no filter is added.
            Assert.Equal("(EMLAction NOT IN (3,4,5))", IMFConnection.GetWhereClauseEmailAction(true, false, false, false));
            Assert.Equal("(EMLAction IN (6,4))", IMFConnection.GetWhereClauseEmailAction(false, true, true, false));
            Assert.Equal("(EMLAction NOT IN (3,4,5) OR EMLAction IN (6,3,4))", IMFConnection.GetWhereClauseEmailAction(true, true, true, true));
            Assert.Equal("", IMFConnection.GetWhereClauseEmailAction(false, false, false, false));
        }

        [Fact]
        public void SenderExactAndDomain()
        {
            // An exact address is trimmed and its quote doubled. A pattern turns '*' into '%' and
            // escapes the LIKE wildcard '_' with '!', naming that escape character.
            Assert.Equal("(EXISTS(SELECT * FROM EmlSender WHERE EmlSender.EmailID=Email.ID AND SenderAddr=N'o''brien@example.com'))",
                IMFConnection.GetWhereClauseSender(" o'brien@example.com "));
            Assert.Equal("(EXISTS(SELECT * FROM EmlSender WHERE EmlSender.EmailID=Email.ID AND SenderAddr LIKE N'%@my!_host.com' ESCAPE '!'))",
                IMFConnection.GetWhereClauseSender("*@my_host.com"));
        }

        [Fact]
        public void SubjectPhrasesAreLikeEscaped()
        {
            // Null and blank phrases are dropped. Each remaining phrase is wrapped in '%', has
            // '%', '[' and ']' escaped with '!' and quotes doubled, and the phrases are joined
            // with AND.
            Assert.Equal("([MiniEmailView].[SubjectHdr] LIKE N'%50!% off%' ESCAPE N'!' AND [MiniEmailView].[SubjectHdr] LIKE N'%it''s![1!]%' ESCAPE N'!')",
                IMFConnection.GetWhereClauseSubject(new[] { "50% off", " ", null, "it's[1]" }));
            Assert.Equal("", IMFConnection.GetWhereClauseSubject(new string[0]));
        }

        [Fact]
        public void DateRangeIsUtcAndEndsAfterTheLastDay()
        {
            // The expected bounds are worked out from local times, so the test holds in any time
            // zone. The end is midnight after 'to', excluded with '<', so all of 2 March is
            // inside.
            var from = new DateTime(2026, 3, 1, 0, 0, 0, DateTimeKind.Local);
            var to = new DateTime(2026, 3, 2, 0, 0, 0, DateTimeKind.Local);
            string expected = string.Format("(JobTime >= '{0}' AND JobTime < '{1}')",
                from.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture),
                to.AddDays(1).ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
            Assert.Equal(expected, IMFConnection.GetWhereClauseDateRange(from, to));
        }
    }

    public class CommandTests
    {
        private const string OdbcString = "Driver={ODBC Driver 13 for SQL Server};Server=127.0.0.1,1433;Database=x;Uid=u;Pwd=p;";

        [Fact]
        public void OdbcStoredProcedureUsesCallEscapeSyntax()
        {
            using (var conn = new DBConnection(OdbcString))
            {
                var cmd = new DBCommand("dbo._DeleteEmail", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, 1));
                cmd.Parameters.Add(new DBParameter("@EmailID", DbType.String, 255, "7"));
                // Under ODBC a procedure becomes a CALL escape with one '?' per parameter, in
                // order.
                Assert.Equal("{CALL dbo._DeleteEmail(?,?)}", cmd.ProviderCommandText);

                var ret = new DBCommand("DecisionNoneTotal", conn);
                ret.CommandType = CommandType.StoredProcedure;
                var r = new DBParameter("@RETURN_VALUE", DbType.Int32);
                r.Direction = ParameterDirection.ReturnValue;
                ret.Parameters.Add(r);
                // A return-value parameter turns into the leading '? =', and a call with no other
                // parameters has no parentheses.
                Assert.Equal("{? = CALL DecisionNoneTotal}", ret.ProviderCommandText);
            }
        }

        [Fact]
        public void StringParameterKeepsItsValue()
        {
            using (new DBConnection(OdbcString))
            {
                // The fourth constructor argument is the parameter's Value.
                var p = new DBParameter("@userName", DbType.String, 255, "admin");
                Assert.Equal("admin", p.Value);
                Assert.Equal(DbType.String, p.DbType);
            }
        }
    }
}
