using System.Drawing;
using System.Windows.Forms;

using ZaldeRia.Data;

namespace ZaldeRia.UI.Helpers
{
    /// <summary>
    /// Provides form title and description, which are displayed in a wizard header
    /// </summary>
    public interface IUIForm
    {
        /// <summary>
        /// Title
        /// </summary>
        string Title
        {
            // Shown in the wizard header.
            get;
        }

        /// <summary>
        /// Description
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// Large image
        /// </summary>
        System.Drawing.Image LargeImage
        {
            get;
        }

        /// <summary>
        /// Main form panel
        /// </summary>
        System.Windows.Forms.Control MainPanel
        {
            // Control the wizard hosts as the page body.
            get;
        }

        /// <summary>
        /// Form resources. Usually it is a section
        /// </summary>
        IniSection Res
        {
            // Section the page reads its resource strings from.
            get;
        }

        /// <summary>
        /// Called on form activation
        /// </summary>
        /// <returns>true on success, false otherwise</returns>
        bool OnActivate();

        /// <summary>
        /// Called on form deactivation
        /// </summary>
        /// <returns>true on success, false otherwise</returns>
        bool OnDeactivate();

        /// <summary>
        /// Called on form load
        /// </summary>
        void OnAttach();
    }

    /// <summary>
    /// Provides events, which are called when form is activated and deactivated.
    /// </summary>
    /// <remarks>
    /// OnActivated is called after the form is activated along with wizard buttons update.
    /// </remarks>
    public interface IUIFormEx : IUIForm
    {
        /// <summary>
        /// Called after the form is activated along with wizard buttons update.
        /// </summary>
        void OnActivated();

        /// <summary>
        /// Called after the form is deactivated along with wizard buttons update.
        /// </summary>
        void OnDeactivated();
    }

    /// <summary>
    /// Wizard-specific form interface, which provides more control over wizard buttons.
    /// </summary>
    public interface IUIWizardForm : IUIFormEx, IUIForm
    {
        /// <summary>
        /// Called on 'Back' button pressed.
        /// </summary>
        /// <returns>true on success, false otherwise</returns>
        bool OnBack();

        /// <summary>
        /// Called on 'Next' button pressed.
        /// </summary>
        /// <returns>true on success, false otherwise</returns>
        bool OnNext();
        
        /// <summary>
        /// Called on 'Finish' button pressed.
        /// </summary>
        /// <returns>true on success, false otherwise</returns>
        bool OnFinish();
        
        /// <summary>
        /// Required to prohibit wizard close if 'false'
        /// </summary>
        bool CanClose
        {
            // When false, the wizard must not be closed while this page is shown.
            get;
        }

        /// <summary>
        /// If 'true' it will be impossible to return to the form
        /// </summary>
        bool Skip
        {
            // When true, the page cannot be returned to with Back.
            get;
        }

        /// <summary>
        /// Set container parent
        /// </summary>
        /// <param name="parent">parent container</param>
        void SetParent(IUIWizardContainer parent);
    }

    /// <summary>
    /// Form Apply functionality
    /// </summary>
    public interface IUIApplyForm
	{
        /// <summary>
        /// Returns true on success, false otherwise.
        /// </summary>
        bool OnApply();
	}

    /// <summary>
    /// Form Refresh functionality
    /// </summary>
    public interface IUIRefreshForm
    {
        /// <summary>
        /// Returns true on success, false otherwise.
        /// </summary>
        bool OnRefresh();
    }

    /// <summary>
    /// Wizard dialog interface
    /// </summary>
    public interface IUIWizardContainer
    {
        /// <summary>
        /// set applet title
        /// </summary>
        /// <param name="stitle">applet title</param>
        void SetTitle(string stitle);

        /// <summary>
        /// Named values shared between wizard pages; pages exchange data through these keys, so the
        /// key strings must match on both sides.
        /// </summary>
        object this[string svar]
        {
            set;
            get;
        }
        /// <summary>
        /// Each Enable method turns the matching wizard button on or off.
        /// </summary>
        void EnableFinish(bool benable);
        void EnableBack(bool benable);
        void EnableNext(bool benable);
        void EnableCancel(bool benable);
        
        /// <summary>
        /// Navigate to Finish
        /// </summary>
        void GoFinish();
        /// <summary>
        /// Move to the previous page.
        /// </summary>
        void GoBack();
        /// <summary>
        /// Move to the next page.
        /// </summary>
        void GoNext();

    }
}
