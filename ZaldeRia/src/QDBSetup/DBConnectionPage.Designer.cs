namespace QDBSetup
{
  partial class DBConnectionPage
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_lblServer = new System.Windows.Forms.Label();
      this.m_ServerList = new System.Windows.Forms.ComboBox();
      this.m_lblDatabase = new System.Windows.Forms.Label();
      this.m_textDatabase = new System.Windows.Forms.TextBox();
      this.m_checkWinAuth = new System.Windows.Forms.CheckBox();
      this.m_lblUser = new System.Windows.Forms.Label();
      this.m_txtUser = new System.Windows.Forms.TextBox();
      this.m_lblPassword = new System.Windows.Forms.Label();
      this.m_txtPass = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // m_lblServer
      // 
      this.m_lblServer.AutoSize = true;
      this.m_lblServer.Location = new System.Drawing.Point(60, 15);
      this.m_lblServer.Name = "m_lblServer";
      this.m_lblServer.Size = new System.Drawing.Size(48, 13);
      this.m_lblServer.TabIndex = 0;
      this.m_lblServer.Text = "lblServer";
      // 
      // m_ServerList
      // 
      this.m_ServerList.FormattingEnabled = true;
      this.m_ServerList.Location = new System.Drawing.Point(63, 31);
      this.m_ServerList.MaxLength = 100;
      this.m_ServerList.Name = "m_ServerList";
      this.m_ServerList.Size = new System.Drawing.Size(305, 21);
      this.m_ServerList.TabIndex = 1;
      // 
      // m_lblDatabase
      // 
      this.m_lblDatabase.AutoSize = true;
      this.m_lblDatabase.Location = new System.Drawing.Point(60, 65);
      this.m_lblDatabase.Name = "m_lblDatabase";
      this.m_lblDatabase.Size = new System.Drawing.Size(63, 13);
      this.m_lblDatabase.TabIndex = 2;
      this.m_lblDatabase.Text = "lblDatabase";
      // 
      // m_textDatabase
      // 
      this.m_textDatabase.Location = new System.Drawing.Point(63, 81);
      this.m_textDatabase.MaxLength = 100;
      this.m_textDatabase.Name = "m_textDatabase";
      this.m_textDatabase.Size = new System.Drawing.Size(305, 20);
      this.m_textDatabase.TabIndex = 3;
      // 
      // m_checkWinAuth
      // 
      this.m_checkWinAuth.AutoSize = true;
      this.m_checkWinAuth.Checked = true;
      this.m_checkWinAuth.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_checkWinAuth.Location = new System.Drawing.Point(63, 110);
      this.m_checkWinAuth.Name = "m_checkWinAuth";
      this.m_checkWinAuth.Size = new System.Drawing.Size(97, 17);
      this.m_checkWinAuth.TabIndex = 4;
      this.m_checkWinAuth.Text = "checkWinAuth";
      this.m_checkWinAuth.UseVisualStyleBackColor = true;
      this.m_checkWinAuth.CheckedChanged += new System.EventHandler(this.m_checkWinAuth_CheckedChanged);
      // 
      // m_lblUser
      // 
      this.m_lblUser.AutoSize = true;
      this.m_lblUser.Location = new System.Drawing.Point(105, 135);
      this.m_lblUser.Name = "m_lblUser";
      this.m_lblUser.Size = new System.Drawing.Size(39, 13);
      this.m_lblUser.TabIndex = 5;
      this.m_lblUser.Text = "lblUser";
      // 
      // m_txtUser
      // 
      this.m_txtUser.Enabled = false;
      this.m_txtUser.Location = new System.Drawing.Point(108, 151);
      this.m_txtUser.MaxLength = 100;
      this.m_txtUser.Name = "m_txtUser";
      this.m_txtUser.Size = new System.Drawing.Size(163, 20);
      this.m_txtUser.TabIndex = 6;
      // 
      // m_lblPassword
      // 
      this.m_lblPassword.AutoSize = true;
      this.m_lblPassword.Location = new System.Drawing.Point(105, 185);
      this.m_lblPassword.Name = "m_lblPassword";
      this.m_lblPassword.Size = new System.Drawing.Size(63, 13);
      this.m_lblPassword.TabIndex = 7;
      this.m_lblPassword.Text = "lblPassword";
      // 
      // m_txtPass
      // 
      this.m_txtPass.Enabled = false;
      this.m_txtPass.Location = new System.Drawing.Point(108, 201);
      this.m_txtPass.MaxLength = 100;
      this.m_txtPass.Name = "m_txtPass";
      this.m_txtPass.PasswordChar = '*';
      this.m_txtPass.Size = new System.Drawing.Size(163, 20);
      this.m_txtPass.TabIndex = 8;
      this.m_txtPass.UseSystemPasswordChar = true;
      // 
      // DBConnectionPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.m_txtPass);
      this.Controls.Add(this.m_lblPassword);
      this.Controls.Add(this.m_txtUser);
      this.Controls.Add(this.m_lblUser);
      this.Controls.Add(this.m_checkWinAuth);
      this.Controls.Add(this.m_textDatabase);
      this.Controls.Add(this.m_lblDatabase);
      this.Controls.Add(this.m_ServerList);
      this.Controls.Add(this.m_lblServer);
      this.Name = "DBConnectionPage";
      this.Size = new System.Drawing.Size(500, 241);
      this.Load += new System.EventHandler(this.DBConnectionPage_Load);
      this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.DBConnectionPage_QueryCancel);
      this.WizardNext += new WizardPageEventHandler(this.DBConnectionPage_WizardNext);
      this.SetActive += new System.ComponentModel.CancelEventHandler(this.DBConnectionPage_SetActive);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label m_lblServer;
    private System.Windows.Forms.ComboBox m_ServerList;
    private System.Windows.Forms.Label m_lblDatabase;
    private System.Windows.Forms.TextBox m_textDatabase;
    private System.Windows.Forms.CheckBox m_checkWinAuth;
    private System.Windows.Forms.Label m_lblUser;
    private System.Windows.Forms.TextBox m_txtUser;
    private System.Windows.Forms.Label m_lblPassword;
    private System.Windows.Forms.TextBox m_txtPass;
  }
}
