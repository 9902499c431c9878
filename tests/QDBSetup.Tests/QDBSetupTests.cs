/*
 * Tests the QDBSetup installer against the SQL Server at Srv, using the database Db. Each database
 * test first drops Db through master and rebuilds it with InstallNew. It then judges the result
 * through InstallCheck, the role membership in sp_helprolemember, or the production.config that
 * InstallFull writes. The remaining tests call the non-public Program.Main by reflection while
 * Dialogs closes its message boxes, read the ini sections, round-trip Crypter, and fill the wizard
 * pages' controls before clicking Next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QDBSetup;
using ZaldeRia.Data;
using ZaldeRia.Helpers;
using Xunit;

// Needs the SQL Server stand-in (stubs/SqlServer/start.sh), a display (Xvfb) and MONO_IOMAP=all.
public class QDBSetupTests
{
    /// <summary>
    /// Srv uses the "host,port" form that SqlClient reads as a TCP port. Every test works on the
    /// same Db and rebuilds it itself instead of relying on what an earlier test left.
    /// </summary>
    const string Srv = "127.0.0.1,1433", Db = "GarbeLixQuarTest";
    static readonly string User = Environment.GetEnvironmentVariable("GLX_SQL_USER") ?? "glxadmin";
    static readonly string Pass = Environment.GetEnvironmentVariable("GLX_SQL_PASSWORD") ?? "GlxAdmin#1";

    static void DropDb()
    {
        // Connects to master rather than Db, because a database can't be dropped by a connection
        // that is using it.
        using (SqlConnection cnn = new SqlConnection("Data Source=" + Srv + ";Initial Catalog=master;User Id=" + User + ";Password=" + Pass))
        {
            cnn.Open();
            // IF EXISTS lets the first run, when Db doesn't exist yet, pass without an error.
            new SqlCommand("DROP DATABASE IF EXISTS [" + Db + "]", cnn).ExecuteNonQuery();
        }
    }

    // A fresh test database made by InstallNew.
    static SQLDBInstall NewDb()
    {
        DropDb();
        SQLDBInstall inst = new SQLDBInstall();
        string sErr;
        // InstallNew returns 0 on success; sErr is the assertion message, so a failure shows the
        // installer's own error text.
        Assert.True(inst.InstallNew(Srv, Db, User, Pass, false, out sErr) == 0, sErr);
        return inst;
    }

    static QDETECT Check(SQLDBInstall inst)
    {
        string sErr;
        // The error text is dropped here; callers judge only the returned QDETECT value.
        return inst.InstallCheck(Srv, Db, User, Pass, false, out sErr);
    }

    [Fact]
    public void InstallNewThenCheckIsVerOk()
    {
        Assert.Equal(QDETECT.VEROK, Check(NewDb()));
    }

    [Fact]
    public void InstallOverKeepsWorkingSchema()
    {
        SQLDBInstall inst = NewDb();
        string sErr;
        // InstallOver runs on a database InstallNew has just made, and it must return 0 and still
        // leave the schema at VEROK.
        Assert.Equal(0, inst.InstallOver(Srv, Db, User, Pass, false, out sErr));
        Assert.Equal(QDETECT.VEROK, Check(inst));
    }

    [Fact]
    public void InstallAccountGrantsModeratorRole()
    {
        string sErr;
        Assert.Equal(0, NewDb().InstallAccount("WORKGROUP\\glxtester", Srv, Db, User, Pass, false, out sErr));
        DataTable members = new DataTable();
        using (SqlConnection cnn = new SqlConnection("Data Source=" + Srv + ";Initial Catalog=" + Db + ";User Id=" + User + ";Password=" + Pass))
        {
            // sp_helprolemember with @rolename returns one row per member of that role. The
            // connection is never opened here because SqlDataAdapter.Fill opens and closes it
            // itself.
            SqlCommand cmd = new SqlCommand("sp_helprolemember", cnn) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.Add("@rolename", SqlDbType.NVarChar).Value = "role_garbelix_mod";
            new SqlDataAdapter(cmd).Fill(members);
        }
        Assert.Contains(members.Rows.Cast<DataRow>(), r => (string)r["MemberName"] == "WORKGROUP\\glxtester");
    }

    [Fact]
    public void InstallFullWritesConfig()
    {
        SQLDBInstall inst = NewDb();
        // The config directory is www/config beside the Program assembly. It is created and its
        // old production.config deleted, so the assertion can only see what InstallFull writes.
        string dir = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "www", "config");
        Directory.CreateDirectory(dir);
        File.Delete(Path.Combine(dir, "production.config"));
        string sErr;
        Assert.Equal(0, inst.InstallFull(INST_OPTYPE.INSTATTACH, Srv, Db, User, Pass, false, out sErr));
        // The test logs in with a SQL user, yet it expects the written string to use
        // Trusted_Connection=Yes.
        Assert.Contains("Server=" + Srv + ";Database=" + Db + ";Trusted_Connection=Yes",
                        File.ReadAllText(Path.Combine(dir, "production.config")));
    }

    [Fact]
    public void UnknownSwitchShowsUsage()
    {
        List<string> texts = new List<string>();
        // Invoke returns Main's int boxed, which the cast unboxes; "/Bogus" is a switch the
        // program doesn't know.
        int iRet = Dialogs.WithDialogsClosed(texts, () => (int)typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                                                      .Invoke(null, new object[] { new string[] { "/Bogus" } }));
        Assert.Equal(1, iRet);
        // Assert.Single fails unless exactly one message box was shown.
        Assert.StartsWith("Usage:", Assert.Single(texts));
    }

    [Fact]
    public void IniSectionsKeysAndDefaults()
    {
        IniSection res = IniConfig.FormStrings["QDBSetup"];
        // Key lookup ignores letter case: "AppName" and "appname" give the same value.
        Assert.Equal(res["AppName"].Value, res["appname"].Value);
        Assert.NotEqual("", res["AppName"].Value);
        Assert.Null(res.FindKey("NoSuchKey"));
        // Get returns the given default for a missing key, while FindKey returns null.
        Assert.Equal("dflt", res.Get("NoSuchKey", "dflt").Value);
        Assert.Equal("eng", IniConfig.Config["Globals"].Get("Language", "x").Value);
        Assert.Null(IniConfig.FormStrings.Find("NoSuchSection"));
    }

    [Fact]
    public void CrypterRoundTrip()
    {
        string cipher = Crypter.RC2Encrypt("quarantine text", "key");
        Assert.NotEqual("quarantine text", cipher);
        Assert.Equal("quarantine text", Crypter.RC2Decrypt(cipher, "key"));
    }

    [Fact]
    public void WizardMakesNewDatabase()
    {
        DropDb();
        WizardSheet wiz = new WizardSheet();
        DBConnectionPage conn = new DBConnectionPage();
        FinishPage finish = new FinishPage();
        wiz.Pages.Add(conn);
        wiz.Pages.Add(new OperationSelectPage());
        wiz.Pages.Add(new ReadyToGoPage());
        wiz.Pages.Add(finish);
        wiz.Show();
        // DoEvents lets the shown wizard create its pages' controls before the test looks them up
        // by name.
        Application.DoEvents();
        conn.Controls["m_ServerList"].Text = Srv;
        conn.Controls["m_textDatabase"].Text = Db;
        ((CheckBox)conn.Controls["m_checkWinAuth"]).Checked = false;
        conn.Controls["m_txtUser"].Text = User;
        conn.Controls["m_txtPass"].Text = Pass;
        // Four pages need three clicks of Next to go from the connection page, through the
        // operation and ready pages, to the finish page.
        for (int i = 0; i < 3; i++)
        {
            ((Button)wiz.Controls["m_btnNext"]).PerformClick();
            Application.DoEvents();
        }
        // The result label sits inside the finish page's first child control, not directly on the
        // page.
        Assert.Equal(IniConfig.FormStrings["QDBSetup"]["lblFinalSuccess"].Value, finish.Controls[0].Controls["lblFinalResult"].Text);
        ((Button)wiz.Controls["m_btnFinish"]).PerformClick();
        // A new SQLDBInstall checks the database independently of the wizard's own instance.
        Assert.Equal(QDETECT.VEROK, Check(new SQLDBInstall()));
    }
}
