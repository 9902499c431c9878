/*
 * Stores a form's bounds and maximized flag in the UIState section named after the form plus
 * .state, and restores them from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZaldeRia.Data;

namespace ZaldeRia.UI.Helpers
{
	public sealed class FormStatePersist
	{
		public static bool LoadState(Form frm)
		{
			if (frm == null)
				throw new ArgumentNullException();

			bool	formvisible = frm.Visible;
			// The form is hidden while its bounds change and shown again in finally, including
			// when no saved section exists.
			if (formvisible)
				frm.Hide();

			try
			{
				IniSection inisection = IniConfig.UIState.Find(frm.Name + ".state");
				if (inisection == null)
					return false;

				// Bounds are applied in the normal state so they set the restored size, then
				// Maximized=1 maximizes over them.
				frm.WindowState	= FormWindowState.Normal;
				frm.Location	= new Point(inisection["x"].Int32, inisection["y"].Int32);
				frm.Size		= new Size (inisection["w"].Int32, inisection["h"].Int32);
				frm.WindowState	= (inisection["Maximized"].Int32 == 1) ? FormWindowState.Maximized : FormWindowState.Normal;
				return true;
			}
			finally
			{
				if (formvisible)
					frm.Show();
			}
		}

		public static void SaveState(Form frm)
		{
			if (frm == null)
				throw new ArgumentNullException();

			IniSection inisection = IniConfig.UIState[frm.Name + ".state"];
			inisection["Maximized"].Int32 = (frm.WindowState == FormWindowState.Maximized) ? 1 : 0;
			// Bounds are written only in the normal state, so a maximized or minimized form keeps
			// its last normal bounds; a minimized form saves Maximized=0.
			if (frm.WindowState == FormWindowState.Normal)
			{
				inisection["x"].Int32 = frm.Location.X;
				inisection["y"].Int32 = frm.Location.Y;
				inisection["w"].Int32 = frm.Size.Width;
				inisection["h"].Int32 = frm.Size.Height;
			}
		}
	}
}
