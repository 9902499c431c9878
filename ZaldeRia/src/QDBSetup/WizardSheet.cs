/*
 * Builds a fixed 500x350 dialog in code and steps through m_pages by index. ShowPage hides the
 * current page, attaches a page to the panel the first time it is shown, and activates it. Moving
 * or closing asks the page first: OnNext or OnBack to move, and CanClose to close unless Finish
 * succeeded. Pages call back through IUIWizardContainer to enable the buttons. Pages must be in
 * Pages before the form loads, since OnLoad shows page 0.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeRia.UI.Helpers;

namespace QDBSetup
{
  // The wizard dialog: a header with the page's title and description, the current page, and
  // Back / Next / Finish / Cancel. Pages are shown in the order they were added to Pages.
  public class WizardSheet : Form, IUIWizardContainer
  {
    public WizardSheet()
    {
      Text = Program.m_res["AppName"].Value;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      StartPosition = FormStartPosition.CenterScreen;
      ClientSize = new Size(500, 350);

      Panel header = new Panel();
      header.BackColor = Color.White;
      header.SetBounds(0, 0, 500, 58);
      m_lblTitle.Font = new Font(Font, FontStyle.Bold);
      m_lblTitle.SetBounds(12, 8, 476, 18);
      m_lblDescription.SetBounds(24, 28, 464, 28);
      header.Controls.Add(m_lblTitle);
      header.Controls.Add(m_lblDescription);

      Label line1 = new Label(), line2 = new Label();
      line1.BorderStyle = line2.BorderStyle = BorderStyle.Fixed3D;
      line1.SetBounds(0, 58, 500, 2);
      line2.SetBounds(0, 304, 500, 2);
      m_pagePanel.SetBounds(0, 60, 500, 244);

      Button[] buttons = { m_btnBack, m_btnNext, m_btnFinish, m_btnCancel };
      String[] names = { "m_btnBack", "m_btnNext", "m_btnFinish", "m_btnCancel" };
      for (int i = 0; i < buttons.Length; i++)
      {
        buttons[i].Name = names[i];
        // Buttons sit at x 175, 255, 335 and 415, each 75 wide, ending 10 pixels from the right
        // edge.
        buttons[i].SetBounds(175 + i * 80, 316, 75, 23);
        Controls.Add(buttons[i]);
      }
      m_btnBack.Click += delegate { GoBack(); };
      m_btnNext.Click += delegate { GoNext(); };
      // m_bFinished is set before Close so OnFormClosing skips the page's QueryCancel check.
      m_btnFinish.Click += delegate { if (Current.OnFinish()) { m_bFinished = true; Close(); } };
      // Goes through OnFormClosing, so the current page can refuse.
      m_btnCancel.Click += delegate { Close(); };

      Controls.Add(header);
      Controls.Add(line1);
      Controls.Add(m_pagePanel);
      Controls.Add(line2);
      ResourceHelpers.SetTextFromResource(Program.m_res, Controls);
    }

    public IList Pages { get { return m_pages; } }

    /// <summary>
    /// Valid only once ShowPage has run; with m_iPage at -1 the lookup throws.
    /// </summary>
    private WizardPage Current { get { return (WizardPage)m_pages[m_iPage]; } }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      ShowPage(0);
    }

    // Closing other than by Finish asks the page (QueryCancel) first.
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // Before any page is shown (m_iPage -1) no page is asked, and closing goes ahead.
      if (!m_bFinished && m_iPage >= 0 && !Current.CanClose)
        e.Cancel = true;
      base.OnFormClosing(e);
    }

    private void ShowPage(int iPage)
    {
      if (m_iPage >= 0)
      {
        // The return value is ignored, so a page cannot block leaving here.
        Current.OnDeactivate();
        Current.Visible = false;
        Current.OnDeactivated();
      }
      m_iPage = iPage;
      WizardPage page = Current;
      // A null Parent marks the first visit; later visits reuse the same control, so its inputs
      // keep their values.
      if (page.Parent == null)
      {
        page.SetParent(this);
        page.Dock = DockStyle.Fill;
        m_pagePanel.Controls.Add(page);
        page.OnAttach();
      }
      page.Visible = true;
      m_lblTitle.Text = page.Title;
      m_lblDescription.Text = page.Description;
      // The result is ignored: a SetActive handler that cancels does not stop the page from
      // showing.
      page.OnActivate();
      page.OnActivated();
    }

    //---------------------------------------------------------------
    // IUIWizardContainer
    public void SetTitle(string stitle) { Text = stitle; }
    public object this[string svar]
    {
      get { return m_vars[svar]; }
      set { m_vars[svar] = value; }
    }
    public void EnableFinish(bool benable) { m_btnFinish.Enabled = benable; }
    public void EnableBack(bool benable) { m_btnBack.Enabled = benable; }
    public void EnableNext(bool benable) { m_btnNext.Enabled = benable; }
    public void EnableCancel(bool benable) { m_btnCancel.Enabled = benable; }
    /// <summary>
    /// Jumps to the last page without calling the current page's OnNext.
    /// </summary>
    public void GoFinish() { ShowPage(m_pages.Count - 1); }
    public void GoBack()
    {
      // On the first page (index 0) Back does nothing.
      if (m_iPage > 0 && Current.OnBack())
        ShowPage(m_iPage - 1);
    }
    public void GoNext()
    {
      Cursor cursor = Cursor.Current;
      if (Current.SlowNext)
        Cursor.Current = Cursors.WaitCursor;
      try
      {
        // On the last page Next does nothing.
        if (m_iPage < m_pages.Count - 1 && Current.OnNext())
          ShowPage(m_iPage + 1);
      }
      finally
      {
        // Restored in finally, so the wait cursor ends even if a Next handler throws.
        Cursor.Current = cursor;
      }
    }

    private ArrayList m_pages = new ArrayList();
    /// <summary>
    /// Missing keys read as null.
    /// </summary>
    private Hashtable m_vars = new Hashtable();
    /// <summary>
    /// -1 means no page shown yet.
    /// </summary>
    private int m_iPage = -1;
    private bool m_bFinished;
    private Label m_lblTitle = new Label();
    private Label m_lblDescription = new Label();
    private Panel m_pagePanel = new Panel();
    private Button m_btnBack = new Button(), m_btnNext = new Button(), m_btnFinish = new Button(), m_btnCancel = new Button();
  }
}
