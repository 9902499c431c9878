/*
 * Last wizard step before the database work. Activating the page lists server, database and
 * operation from Program's fields. Next runs the matching SQLDBInstall method. The Next handler
 * never cancels, so the wizard moves on whether or not the operation succeeded, and FinishPage
 * reports the outcome.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZaldeRia.UI.Helpers;

namespace QDBSetup
{
  // Shows the choices made and, on Next, performs the chosen operation with the connection
  // values in Program's fields; its error (or "") goes to Program._sFinalErr for FinishPage.
  public class ReadyToGoPage : WizardPage
  {
    //---------------------------------------------------------------
    public ReadyToGoPage()
    {
      m_lblReady.Name = "m_lblReady";
      m_lblReady.SetBounds(20, 15, 460, 36);
      lblSummary.SetBounds(40, 60, 440, 90);
      Controls.Add(m_lblReady);
      Controls.Add(lblSummary);
      Load += delegate { ResourceHelpers.SetTextFromResource(Program.m_res, Controls); };
      SetActive += ReadyToGoPage_SetActive;
      WizardNext += ReadyToGoPage_WizardNext;
      QueryCancel += ReadyToGoPage_QueryCancel;
    }
    //---------------------------------------------------------------
    public override String PageTitleText { get { return Program.m_res["readyTitle"].Value; } }
    public override String PageDescriptionText { get { return Program.m_res["readyDescription"].Value; } }
    /// <summary>
    /// Makes WizardSheet show the wait cursor while the install in the Next handler runs.
    /// </summary>
    public override bool SlowNext { get { return true; } }

    //---------------------------------------------------------------
    private void ReadyToGoPage_SetActive(object sender, CancelEventArgs e)
    {
      // Finish stays disabled here; the operation only starts through Next.
      SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
      // Example: INSTOVR picks "radioRecreate"; INSTATTACH, like any value other than INSTNEW and
      // INSTOVR, picks "radioAttach".
      String sOperation = (Program._optype == INST_OPTYPE.INSTNEW) ? "radioNew"
                        : (Program._optype == INST_OPTYPE.INSTOVR) ? "radioRecreate" : "radioAttach";
      lblSummary.Text = Program.m_res["readyServer"].Value + " " + Program._sSrvName + "\r\n"
                      + Program.m_res["readyDatabase"].Value + " " + Program._sDBName + "\r\n"
                      + Program.m_res["readyOperation"].Value + " " + Program.m_res[sOperation].Value;
    }
    //---------------------------------------------------------------
    private void ReadyToGoPage_WizardNext(object sender, WizardPageEventArgs e)
    {
      SQLDBInstall sqldbi = new SQLDBInstall();
      String sErr;
      int iRet;
      switch (Program._optype)
      {
        case INST_OPTYPE.INSTNEW:
          iRet = sqldbi.InstallNew(Program._sSrvName, Program._sDBName, Program._sSrvUser, Program._sSrvPass, Program._bWinAuth, out sErr);
          break;
        case INST_OPTYPE.INSTOVR:
          iRet = sqldbi.InstallOver(Program._sSrvName, Program._sDBName, Program._sSrvUser, Program._sSrvPass, Program._bWinAuth, out sErr);
          break;
        // Covers INSTATTACH and any other value, so an unexpected operation type grants access
        // rather than creating a database.
        default:
          iRet = sqldbi.InstallNetworkAC(Program._sSrvName, Program._sDBName, Program._sSrvUser, Program._sSrvPass, Program._bWinAuth, out sErr);
          break;
      }
      // A zero return code clears the error; any other code stores sErr, which every branch
      // assigns.
      Program._sFinalErr = (iRet == 0) ? "" : sErr;
    }
    //---------------------------------------------------------------
    private void ReadyToGoPage_QueryCancel(object sender, CancelEventArgs e)
    {
      // Answering No keeps the wizard open on this page; Yes lets WizardSheet close.
      e.Cancel = (MessageBox.Show(Program.m_res["notreadyClose"].Value, Program.m_res["AppName"].Value,
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No);
    }

    private Label m_lblReady = new Label();
    private Label lblSummary = new Label();
  }
}
