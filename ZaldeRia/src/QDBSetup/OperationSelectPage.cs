/*
 * A wizard page where the user picks attach, recreate or new install for the database, offering
 * only the options that fit the detection result in Program._detect. Each activation recomputes
 * which radio buttons are enabled and moves the selection to a fallback if the checked one was
 * disabled. On Next the choice goes into Program._optype. Only recreate then asks for
 * confirmation, reading pending emails and registered servers through ModQuarUsers when the
 * detected version matches, and any No answer keeps the wizard on this page.
 */
using ZaldeRia.UI.Helpers;
using QDBSetup;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QDBSetup
{
    public partial class OperationSelectPage : WizardPage
    {
        public OperationSelectPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the page is shown, so the enabled options follow the current value of
        /// Program._detect.
        /// </summary>
        private void OperationSelectPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            enableoperations();
        }

        #region Page header
        public override string PageTitleText
        {
            get
            {
                // Title and description come from the resource table under fixed keys.
                return Program.m_res["operationTitle"].Value;
            }
        }
        public override string PageDescriptionText
        {
            get
            {
                return Program.m_res["operationDescription"].Value;
            }
        }
        #endregion

        #region Page specific
        /// <summary>
        /// Attach is only a starting choice; consistentoperation replaces it when the attach button
        /// is disabled.
        /// </summary>
        private void OperationSelectPage_Load(object sender, EventArgs e)
        {
            // set desired text for each controls here
            ResourceHelpers.SetTextFromResource(Program.m_res, this.Controls);

            // set default operation to attach
            operation = INST_OPTYPE.INSTATTACH;
        }

        // get / set current operation type
        private INST_OPTYPE operation
        {
            // New wins over Recreate if both are checked, and Attach is the fallback when neither
            // is, including when nothing is checked.
            get
            {
                if (m_radioNew.Checked)
                    return (INST_OPTYPE.INSTNEW);

                if (m_radioRecreate.Checked)
                    return (INST_OPTYPE.INSTOVR);

                return (INST_OPTYPE.INSTATTACH);
            }
            set
            {
                // uncheck all first
                m_radioAttach.Checked    = false;
                m_radioNew.Checked       = false;
                m_radioRecreate.Checked  = false;

                switch(value)
                {
                    case INST_OPTYPE.INSTNEW:       m_radioNew.Checked       = true; break;
                    case INST_OPTYPE.INSTOVR:       m_radioRecreate.Checked  = true; break;
                    case INST_OPTYPE.INSTATTACH:
                    default:                        m_radioAttach.Checked    = true; break;
                }
            }
        }

        // enable (disable) operation depending on version detection
        private void enableoperations()
        {
            // enable stuff depending on detected version
            m_radioAttach.Enabled    = (Program._detect == QDETECT.VEROK);
            // Together with the attach line: VEROK enables attach and recreate, DBFAIL enables
            // only new, and any other result enables only recreate.
            m_radioRecreate.Enabled  = (Program._detect != QDETECT.DBFAIL);
            m_radioNew.Enabled       = (Program._detect == QDETECT.DBFAIL);

            // theorically, default operation should be....
            INST_OPTYPE defOperation = INST_OPTYPE.INSTATTACH;
            // Picks the first enabled option in the order attach, recreate, new; for DBFAIL both
            // earlier ones are disabled, so the default is INSTNEW.
            if (!m_radioAttach.Enabled)
            {
                defOperation = INST_OPTYPE.INSTOVR;
                if (!m_radioRecreate.Enabled)
                    defOperation = INST_OPTYPE.INSTNEW;
            }

            // reset radio selection based on default and availability
            consistentoperation(defOperation);
        }

        // reset operation radio buttons to a consistent state based on availability
        private void consistentoperation(INST_OPTYPE defType)
        {
            // check turns false only when a checked button has just been disabled; a checked
            // button that is still enabled keeps the user's choice.
            bool check = true;
            if (!m_radioAttach.Enabled && m_radioAttach.Checked)
            {
                m_radioAttach.Checked = false;
                check = false;
            }

            if (!m_radioRecreate.Enabled && m_radioRecreate.Checked)
            {
                m_radioRecreate.Checked = false;
                check = false;
            }

            if (!m_radioNew.Enabled && m_radioNew.Checked)
            {
                m_radioNew.Checked = false;
                check = false;
            }

            // E.g. with DBFAIL and Attach still checked from Load, Attach is unchecked here and
            // the selection moves to New.
            if (!check)
                operation = defType;
        }

        /// <summary>
        /// The choice is stored before the early return, so every operation reaches
        /// Program._optype, not only recreate.
        /// </summary>
        private void OperationSelectPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            ModQuarUsers _muser = new ModQuarUsers();

            // new installation does not need to verify possible data loss
            Program._optype = operation;
            if (Program._optype != INST_OPTYPE.INSTOVR)
                return;

            // replace with matching version: check what would be lost
            if (Program._detect == QDETECT.VEROK)
            {
                // Connects with the server, database and credentials held in Program's fields.
                _muser.Init(Program._sSrvName, Program._sDBName, Program._sSrvUser, Program._sSrvPass, Program._bWinAuth);

                // Clearing the server list first means it stays empty if the user cancels at the
                // email warning, before ReadServers runs.
                Program._iTotEml = 0;
                Program._sMELSALIASrv = "";
                string msg;

                // give a chance for the user to move his database if there are pending emails
                if (_muser.ReadPendingEmls(out Program._iTotEml, out msg))
                {
                    // we have pending email to process so needs to know so it can archive and or cancel
                    if ((Program._iTotEml > 0) &&
                        (System.Windows.Forms.MessageBox.Show(Program.m_res["WRNEmailLoss"].Value + " " + Program._iTotEml.ToString(), Program.m_res["AppName"].Value,
                                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No))
                    {
                        // Cancelling the event keeps the wizard on this page.
                        e.Cancel = true;
                        return;
                    }
                }
                else if (System.Windows.Forms.MessageBox.Show(msg + " " + Program.m_res["WRNDataLoss"].Value, Program.m_res["AppName"].Value,
                                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                // same story with registered server
                if (_muser.ReadServers(out Program._sMELSALIASrv, out msg))
                {
                    // we have registered servers that would be lost so confirm before going on
                    if ((Program._sMELSALIASrv.Length > 0) &&
                        (System.Windows.Forms.MessageBox.Show(Program.m_res["WRNRegistrationLoss"].Value + " " + Program._sMELSALIASrv, Program.m_res["AppName"].Value,
                                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (System.Windows.Forms.MessageBox.Show(msg + " " + Program.m_res["WRNDataLoss"].Value, Program.m_res["AppName"].Value,
                                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // otherwise, confirm dataloss
                if (System.Windows.Forms.MessageBox.Show(Program.m_res["WRNDataLoss"].Value, Program.m_res["AppName"].Value,
                                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        private void OperationSelectPage_QueryCancel(object sender, CancelEventArgs e)
        {
            // Answering No cancels the close request and keeps the wizard open.
            e.Cancel = System.Windows.Forms.MessageBox.Show(Program.m_res["notreadyClose"].Value, Program.m_res["AppName"].Value,
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No;
        }
        #endregion
    }
}
