namespace QDBSetup
{
    partial class OperationSelectPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton m_radioAttach;
        private System.Windows.Forms.RadioButton m_radioRecreate;
        private System.Windows.Forms.RadioButton m_radioNew;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.m_radioAttach = new System.Windows.Forms.RadioButton();
            this.m_radioRecreate = new System.Windows.Forms.RadioButton();
            this.m_radioNew = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // m_radioAttach
            // 
            this.m_radioAttach.AutoSize = true;
            this.m_radioAttach.Location = new System.Drawing.Point(60, 30);
            this.m_radioAttach.Name = "m_radioAttach";
            this.m_radioAttach.Size = new System.Drawing.Size(79, 17);
            this.m_radioAttach.TabIndex = 0;
            this.m_radioAttach.TabStop = true;
            this.m_radioAttach.Text = "radioAttach";
            this.m_radioAttach.UseVisualStyleBackColor = true;
            // 
            // m_radioRecreate
            // 
            this.m_radioRecreate.AutoSize = true;
            this.m_radioRecreate.Location = new System.Drawing.Point(60, 64);
            this.m_radioRecreate.Name = "m_radioRecreate";
            this.m_radioRecreate.Size = new System.Drawing.Size(92, 17);
            this.m_radioRecreate.TabIndex = 1;
            this.m_radioRecreate.TabStop = true;
            this.m_radioRecreate.Text = "radioRecreate";
            this.m_radioRecreate.UseVisualStyleBackColor = true;
            // 
            // m_radioNew
            // 
            this.m_radioNew.AutoSize = true;
            this.m_radioNew.Location = new System.Drawing.Point(60, 96);
            this.m_radioNew.Name = "m_radioNew";
            this.m_radioNew.Size = new System.Drawing.Size(70, 17);
            this.m_radioNew.TabIndex = 2;
            this.m_radioNew.TabStop = true;
            this.m_radioNew.Text = "radioNew";
            this.m_radioNew.UseVisualStyleBackColor = true;
            // 
            // OperationSelectPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.m_radioNew);
            this.Controls.Add(this.m_radioRecreate);
            this.Controls.Add(this.m_radioAttach);
            this.Name = "OperationSelectPage";
            this.Size = new System.Drawing.Size(500, 200);
            this.Load += new System.EventHandler(this.OperationSelectPage_Load);
            this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.OperationSelectPage_QueryCancel);
            this.WizardNext += new WizardPageEventHandler(this.OperationSelectPage_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OperationSelectPage_SetActive);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
