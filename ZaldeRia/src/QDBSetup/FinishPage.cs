/*
 * Shows the setup's final outcome, chosen from Program._sFinalErr. An empty string means success:
 * only Finish is offered and the warning icon and texts are hidden. Otherwise it shows the failure
 * headline, a resource warning and the error text, and also enables Back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QDBSetup
{
  public partial class FinishPage : WizardPage
  {
    //------------------------------------------
    public FinishPage()
    {
      InitializeComponent();
    }
    //------------------------------------------
    private void FinishPage_SetActive(object sender, CancelEventArgs e)
    {
      // Every control's visibility is set in both branches, so showing the page again after a
      // change of outcome gives the right layout.
      if (Program._sFinalErr.Length == 0)
      {
        base.SetWizardButtons(WizardButtons.Finish);
        lblFinalResult.Text = Program.m_res["lblFinalSuccess"].Value;
        picWarning1.Visible = false;
        txtWarning1.Visible = false;
        txtWarning2.Visible = false;
      }
      else
      {
        base.SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
        lblFinalResult.Text = Program.m_res["lblFinalFailed"].Value;
        picWarning1.Visible = true;
        txtWarning1.Visible = true;
        txtWarning2.Visible = true;
        txtWarning1.Text = Program.m_res["lblFinalWarning"].Value;
        txtWarning2.Text = Program._sFinalErr;
      }
    }
    //------------------------------------------
    public override String PageTitleText
    {
      get
      {
        return Program.m_res["finishTitle"].Value;
      }
    }
    //------------------------------------------
    public override String PageDescriptionText
    {
      get
      {
        return Program.m_res["finishDescription"].Value;
      }
    }
    //------------------------------------------
    private void FinishPage_WizardFinish(object sender, CancelEventArgs e)
    {
      // Finishing is never refused, whether setup succeeded or not.
      e.Cancel = false;
    }
    
  }
}
