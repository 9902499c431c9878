using System;
using System.Windows.Forms;
using ZaldeRia.Data;

namespace ZaldeRia.UI.Helpers
{
	public sealed class UIFormHelpers
	{
		/// <summary>
		/// The panel stays hidden and disabled until Activate. Resource text is set before
		/// OnAttach, so the form sees translated controls.
		/// </summary>
		public static Control InitialAttach(IUIForm uifrm)
		{
			if (uifrm == null)
				throw new ArgumentNullException();

			// Prepare
			uifrm.MainPanel.Hide();
			uifrm.MainPanel.Enabled = false;
			uifrm.MainPanel.Dock = DockStyle.Fill;

			// Translate resources
			ResourceHelpers.SetTextFromResource(uifrm.Res, uifrm.MainPanel.Controls);

			// Call notifications
			uifrm.OnAttach();

			// Return panel container
			return uifrm.MainPanel;
		}

		public static bool Activate(IUIForm uifrm)
		{
			// Ask for activation
			if (!uifrm.OnActivate())
				return false;

			// Activate
			uifrm.MainPanel.Enabled = true;
			uifrm.MainPanel.Show();

			// Call notification if needed
			if (uifrm is IUIFormEx)
				((IUIFormEx)uifrm).OnActivated();

			return true;
		}

		public static bool Deactivate(IUIForm uifrm)
		{
			// Ask for deactivation
			if (!uifrm.OnDeactivate())
				return false;

			// Deactivate
			uifrm.MainPanel.Hide();
			uifrm.MainPanel.Enabled = false;

			// Call notification if needed
			if (uifrm is IUIFormEx)
				((IUIFormEx)uifrm).OnDeactivated();

			return true;
		}
	}
}
