namespace QDBSetup
{
  partial class FinishPage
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
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblFinalResult = new System.Windows.Forms.Label();
      this.picWarning1 = new System.Windows.Forms.PictureBox();
      this.txtWarning1 = new System.Windows.Forms.Label();
      this.txtWarning2 = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picWarning1)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.txtWarning2);
      this.panel1.Controls.Add(this.txtWarning1);
      this.panel1.Controls.Add(this.picWarning1);
      this.panel1.Controls.Add(this.lblFinalResult);
      this.panel1.Location = new System.Drawing.Point(12, 13);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(474, 215);
      this.panel1.TabIndex = 0;
      // 
      // lblFinalResult
      // 
      this.lblFinalResult.AutoSize = true;
      this.lblFinalResult.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblFinalResult.Location = new System.Drawing.Point(20, 15);
      this.lblFinalResult.Name = "lblFinalResult";
      this.lblFinalResult.Size = new System.Drawing.Size(95, 16);
      this.lblFinalResult.TabIndex = 0;
      this.lblFinalResult.Text = "lblFinalResult";
      // 
      // picWarning1
      // 
      this.picWarning1.Image = global::QDBSetup.Properties.Resources.warning_16x16;
      this.picWarning1.Location = new System.Drawing.Point(23, 43);
      this.picWarning1.Name = "picWarning1";
      this.picWarning1.Size = new System.Drawing.Size(16, 16);
      this.picWarning1.TabIndex = 1;
      this.picWarning1.TabStop = false;
      // 
      // txtWarning1
      // 
      this.txtWarning1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtWarning1.Location = new System.Drawing.Point(51, 43);
      this.txtWarning1.Name = "txtWarning1";
      this.txtWarning1.Size = new System.Drawing.Size(410, 45);
      this.txtWarning1.TabIndex = 2;
      this.txtWarning1.Text = "txtWarning1";
      // 
      // txtWarning2
      // 
      this.txtWarning2.Location = new System.Drawing.Point(51, 110);
      this.txtWarning2.Name = "txtWarning2";
      this.txtWarning2.Size = new System.Drawing.Size(410, 80);
      this.txtWarning2.TabIndex = 3;
      this.txtWarning2.Text = "txtWarning2";
      // 
      // FinishPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.panel1);
      this.Name = "FinishPage";
      this.Size = new System.Drawing.Size(500, 241);
      this.SetActive += new System.ComponentModel.CancelEventHandler(this.FinishPage_SetActive);
      this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.FinishPage_WizardFinish);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picWarning1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label txtWarning2;
    private System.Windows.Forms.Label txtWarning1;
    private System.Windows.Forms.PictureBox picWarning1;
    private System.Windows.Forms.Label lblFinalResult;
  }
}
