using System;
using GarbeLix.Data;
using GarbeLix.Data.DataException;
using Xunit;

namespace SqlServer.Tests
{
    /// <summary>IMFConnection's checks over ODBC against the started SQL Server stand-in (stubs/SqlServer/start.sh).</summary>
    public class ConnectionTests
    {
        private static readonly string User = Environment.GetEnvironmentVariable("GLX_SQL_USER") ?? "glxadmin";
        private static readonly string Password = Environment.GetEnvironmentVariable("GLX_SQL_PASSWORD") ?? "GlxAdmin#1";

        private static IMFConnection Connect(string password)
        {
            return new IMFConnection("Driver={ODBC Driver 13 for SQL Server};Server=127.0.0.1,1433;Database=GarbeLixQuar;Uid=" + User + ";Pwd=" + password + ";", 30);
        }

        [Fact]
        public void ConnectsAndReadsASupportedVersion()
        {
            var db = Connect(Password);
            db.TestConnection();
            db.TestSQLVersion();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // Appending "x" makes the password wrong whatever the configured one is.
            Assert.Throws<ConnectionException>(() => Connect(Password + "x").TestConnection());
        }
    }
}
