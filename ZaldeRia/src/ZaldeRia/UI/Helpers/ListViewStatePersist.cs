/*
 * Saves and restores list view column widths in a UIState section named form.listview.state. Each
 * column has one key, col<index>.w, using its zero-based index.
 */
using System;
using System.Windows.Forms;
using ZaldeRia.Data;

namespace ZaldeRia.UI.Helpers
{
	public sealed class ListViewStatePersist
	{
		public static void SaveState(Form frm, ListView lv)
		{
			if ((frm == null) || (lv == null))
				throw new ArgumentNullException();

			string			stateident = string.Format("{0}.{1}.state", frm.Name, lv.Name);
			IniSection		inisection = IniConfig.UIState[stateident];
			foreach (ColumnHeader c in lv.Columns) 
			{
				inisection[string.Format("col{0}.w", c.Index)].Int32 = c.Width;
			}
		}

		public static bool LoadState(Form frm, ListView lv)
		{
			if ((frm == null) || (lv == null))
				throw new ArgumentNullException();

			string			stateident = string.Format("{0}.{1}.state", frm.Name, lv.Name);
			// Find and FindKey return null when absent, so a missing section returns false and a
			// missing key leaves that column's width unchanged.
			IniSection		inisection = IniConfig.UIState.Find(stateident);
			if (inisection == null)
				return false;

			IniValue		inivalue;
			foreach (ColumnHeader c in lv.Columns) 
			{
				inivalue = inisection.FindKey(string.Format("col{0}.w", c.Index));
				if (inivalue != null)
					c.Width = inivalue.Int32;
			}
			return true;
		}
	}
}
