using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeRia.Data;
using ZaldeRia.UI.Helpers;

namespace QDBSetup
{
  // The buttons a page enables on the WizardSheet.
  [Flags]
  public enum WizardButtons { None = 0, Back = 1, Next = 2, Finish = 4 };

  // Set Cancel to keep the wizard on the page.
  public class WizardPageEventArgs : CancelEventArgs { }
  public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);

  // A page of the WizardSheet. The sheet drives it through IUIWizardForm; the page answers
  // through its events.
  public class WizardPage : UserControl, IUIWizardForm
  {
    public event CancelEventHandler SetActive;
    public event WizardPageEventHandler WizardNext;
    public event CancelEventHandler WizardFinish;
    public event CancelEventHandler QueryCancel;

    public virtual String PageTitleText { get { return ""; } }
    public virtual String PageDescriptionText { get { return ""; } }
    // True when Next does slow work: the sheet shows the wait cursor meanwhile.
    public virtual bool SlowNext { get { return false; } }

    protected void SetWizardButtons(WizardButtons buttons)
    {
      m_parent.EnableBack((buttons & WizardButtons.Back) != 0);
      m_parent.EnableNext((buttons & WizardButtons.Next) != 0);
      m_parent.EnableFinish((buttons & WizardButtons.Finish) != 0);
    }

    //---------------------------------------------------------------
    // IUIWizardForm
    public String Title { get { return PageTitleText; } }
    public String Description { get { return PageDescriptionText; } }
    public Image LargeImage { get { return null; } }
    public Control MainPanel { get { return this; } }
    public IniSection Res { get { return Program.m_res; } }
    public bool CanClose { get { return !Raise(QueryCancel); } }
    public bool Skip { get { return false; } }

    public void SetParent(IUIWizardContainer parent) { m_parent = parent; }
    public void OnAttach() { }
    public bool OnActivate() { return !Raise(SetActive); }
    public void OnActivated() { }
    public bool OnDeactivate() { return true; }
    public void OnDeactivated() { }
    public bool OnBack() { return true; }
    public bool OnFinish() { return !Raise(WizardFinish); }
    public bool OnNext()
    {
      WizardPageEventArgs e = new WizardPageEventArgs();
      if (WizardNext != null)
        WizardNext(this, e);
      return !e.Cancel;
    }

    // Raises the event and returns whether a handler cancelled it.
    private bool Raise(CancelEventHandler handler)
    {
      CancelEventArgs e = new CancelEventArgs();
      if (handler != null)
        handler(this, e);
      return e.Cancel;
    }

    private IUIWizardContainer m_parent;
  }
}
