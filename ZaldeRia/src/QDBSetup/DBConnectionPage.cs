/*
 * Collects the SQL Server connection settings for the setup wizard. On load it fills the server
 * list by enumerating SQL Server instances on the network, then pre-fills server and database from
 * the production config file. On Next it validates the input, stores it in Program's static fields
 * and runs SQLDBInstall.InstallCheck. The check's result stays in Program._detect for later steps.
 * The Windows-authentication check box decides whether the user name and password boxes can be
 * edited.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Sql;
using System.Windows.Forms;
using ZaldeRia.UI.Helpers;


namespace QDBSetup
{
  public partial class DBConnectionPage : WizardPage
  {
    //---------------------------------------------------------------
    public DBConnectionPage()
    {
      InitializeComponent();
    }
    //---------------------------------------------------------------
    private void DBConnectionPage_SetActive(object sender, CancelEventArgs e)
    {
      // Only Next is offered on this page.
      base.SetWizardButtons(WizardButtons.Next);
    }
    //---------------------------------------------------------------
    public override String PageTitleText
    {
      get
      {
        // Titles and descriptions come from the shared resource table in Program.m_res, looked up
        // by key.
        return Program.m_res["connTitle"].Value;
      }
    }

    //---------------------------------------------------------------
    public override String PageDescriptionText
    {
      get 
      {
        return Program.m_res["connDescription"].Value;
      }
    }
    //---------------------------------------------------------------
    public override bool SlowNext { get {return true;}}

    //---------------------------------------------------------------
    private void DBConnectionPage_Load(object sender, EventArgs e)
    {
      // Order matters: resource texts are applied first, then the enumerated servers are listed,
      // and only then is the configured server set. That way a value from the config file replaces
      // the first enumerated server that InitializeServers preselected.
      ResourceHelpers.SetTextFromResource(Program.m_res, this.Controls);
      InitializeServers();
      InitializeFromConfig();
    }

    //-----------------------------------------------------------------------
    private void m_checkWinAuth_CheckedChanged(object sender, EventArgs e)
    {
      // The check box starts checked and both boxes start disabled, so credentials can only be
      // typed once Windows authentication is turned off.
      m_txtUser.Enabled = !m_checkWinAuth.Checked;
      m_txtPass.Enabled = !m_checkWinAuth.Checked;
    }

    //-----------------------------------------------------------------------
    private void InitializeServers()
    {
      try
      {
        // Enumeration can find nothing or throw; the empty catch then leaves the list as it is and
        // the user types a server name instead.
        DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
        foreach (DataRow rec in table.Rows)
        {
          // DBNull cells become empty strings so the length tests below can treat missing values
          // the same way.
          string sSrvName = rec["ServerName"].GetType() == typeof(DBNull) ? "" : (string)rec["ServerName"];
          string sInstName = rec["InstanceName"].GetType() == typeof(DBNull) ? "" : (string)rec["InstanceName"];
          // Rows without a server name are skipped. A default instance is listed by server name
          // alone; a named one as server\instance, e.g. DBHOST and SQLEXPRESS give
          // DBHOST\SQLEXPRESS.
          if ((sSrvName.Length > 0) && (sInstName.Length == 0))
          {
            m_ServerList.Items.Add(sSrvName);
          }
          else if ((sSrvName.Length > 0) && (sInstName.Length > 0))
          {
            sSrvName = sSrvName + "\\" + sInstName;
            m_ServerList.Items.Add(sSrvName);
          }
        }
        if (m_ServerList.Items.Count > 0)
          m_ServerList.SelectedIndex = 0;
      }
      catch (Exception)
      {
      }
    }
    //-----------------------------------------------------------------------
    private void InitializeFromConfig()
    {
      ModConfig mc = new ModConfig();
      // When no path is returned, ReadConfig is skipped and the values of a freshly constructed
      // ModConfig are used.
      string sCfgPath = Program.RelativeFilePath(ModConfig.WDEV_WWWCFG_DIR + ModConfig.FILE_PRODUCTION_CFG);
      if (sCfgPath != null)
      {
        mc.ReadConfig(sCfgPath);
      }

      // The literal SQL_Server_Instance, in any letter case, is not copied into the box, so the
      // enumerated selection remains.
      if ((mc.DBServer.Length > 0) && (String.Compare(mc.DBServer, "SQL_Server_Instance", true) != 0))
      {
        m_ServerList.Text = mc.DBServer;
      }
      if ((mc.DBCatalog.Length > 0))
      {
        m_textDatabase.Text = mc.DBCatalog;
      }
      else
      {
        // With no catalog configured, a fixed default database name is offered.
        m_textDatabase.Text = "GarbeLixQuar";
      }
    }


    //---------------------------------------------------------------
    private void DBConnectionPage_WizardNext(object sender, WizardPageEventArgs e)
    {
      SQLDBInstall sqldbi = new SQLDBInstall();

      // Trimmed values are written to Program before validation, so a cancelled Next still leaves
      // them updated.
      Program._sSrvName = m_ServerList.Text.Trim();
      Program._sDBName = m_textDatabase.Text.Trim();
      Program._sSrvUser = m_txtUser.Text.Trim();
      Program._sSrvPass = m_txtPass.Text.Trim();
      Program._bWinAuth = m_checkWinAuth.Checked;

      // Each failed check shows an error, sets e.Cancel to keep the wizard on this page, and
      // focuses the field to correct.
      if (Program._sSrvName.Length == 0)
      {
        MessageBox.Show(Program.m_res["ERREnterServer"].Value, Program.m_res["AppName"].Value, MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
        m_ServerList.Focus();
        return;
      }
      if (Program._sDBName.Length == 0)
      {
        MessageBox.Show(Program.m_res["ERREnterDatabase"].Value, Program.m_res["AppName"].Value, MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
        m_textDatabase.Focus();
        return;
      }
      // With SQL authentication only the user name is required; an empty password passes.
      if (Program._bWinAuth == false)
      {
        if (Program._sSrvUser.Length == 0)
        {
          MessageBox.Show(Program.m_res["ERREnterUser"].Value, Program.m_res["AppName"].Value, MessageBoxButtons.OK, MessageBoxIcon.Error);
          e.Cancel = true;
          m_txtUser.Focus();
          return;
        }
      }

      //is needed for the further steps
      string sMess;
      // Only DBSRVFAIL blocks progress; every other result lets the wizard move on, with the value
      // kept in Program._detect.
      Program._detect = sqldbi.InstallCheck(Program._sSrvName, Program._sDBName, Program._sSrvUser, Program._sSrvPass, Program._bWinAuth, out sMess);
      if (Program._detect == QDETECT.DBSRVFAIL)
      { // Server not accessible - user can't continue
        MessageBox.Show(sMess, Program.m_res["AppName"].Value, MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
        m_ServerList.Focus();
        return;
      }
     
    }
    //-------------------------------------------------------------------
    private void DBConnectionPage_QueryCancel(object sender, CancelEventArgs e)
    {
      // Closing goes ahead only when the user answers Yes; No cancels the close.
      e.Cancel = (MessageBox.Show(Program.m_res["notreadyClose"].Value, 
                               Program.m_res["AppName"].Value,
                               MessageBoxButtons.YesNo, 
                               MessageBoxIcon.Warning) == DialogResult.No);
    }

    }
}
