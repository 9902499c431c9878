/*
 * Sets control texts from a resource IniSection by walking a control tree. A control whose name
 * starts with m_ takes the value stored under its name without that prefix. Toolbars and list
 * views use per-button and per-column keys instead, and their children are not walked.
 */
using System;
using System.Windows.Forms;
using ZaldeRia.Controls;
using ZaldeRia.Data;
 
namespace ZaldeRia.UI.Helpers
{
	public sealed class ResourceHelpers
	{
		//*********************************
		// SetTextFromResource
		//*********************************
		public static void SetTextFromResource(IniSection res, Control.ControlCollection ccoll)
		{
			// A null section or collection leaves all texts unchanged.
			if ((res == null) || (ccoll == null))
				return;

			IniValue resvalue;
			foreach (Control c in ccoll) 
			{
				if (c is XPToolBar)
					SetTextXPToolBar(res, c.Name, (XPToolBar)c);
				else if (c is ListView)
					SetTextListView (res, c.Name, (ListView)c);
				else 
				{
					// Children are translated before the container's own text.
					SetTextFromResource(res, c.Controls);
					if (c.Name.StartsWith("m_") && ((resvalue = res.FindKey(c.Name.Substring(2))) != null))
							c.Text = resvalue.Value;
				}
			}
		}

		//*********************************
		// SetTextListView
		//*********************************
		private static void	SetTextListView(IniSection res, string slvname, ListView lv)
		{
			if (!slvname.StartsWith("m_"))
				return;

			slvname = slvname.Substring(2);

			IniValue resvalue;
			string	sresname;
			for (int i = 0; i < lv.Columns.Count; i++) 
			{
				// Column keys are one-based: m_list gives list.col1, list.col2 and so on.
				sresname = string.Format("{0}.col{1}", slvname, i + 1);
				if ((resvalue = res.FindKey(sresname)) != null)
					lv.Columns[i].Text = resvalue.Value;
			}
		}

		//*********************************
		// SetTextXPToolBar
		//*********************************
		private static void	SetTextXPToolBar(IniSection res, string sname, XPToolBar ts)
		{
			if (!sname.StartsWith("m_"))
				return;

			sname = sname.Substring(2);

			IniValue resvalue;
			string	sresname;
			int		ibtnidx = 1;
			foreach (XPToolBarButton tsb in ts) 
			{
				if (tsb.Separator)
					continue;

				// Separators are skipped without using a number, so buttons Open, separator, Save
				// on m_tb read tb.toolbtn1 and tb.toolbtn2.
				sresname = string.Format("{0}.toolbtn{1}", sname, ibtnidx++);
				if ((resvalue = res.FindKey(sresname)) != null)
					tsb.Text = resvalue.Value;
			}
		}
	}
}
