/*
 * Writes list view rows to a UTF-8 text file, replacing the file, one comma-separated line per
 * item.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZaldeRia.UI.Helpers
{
	public sealed class ListViewHelpers
	{
		public static void ExportItemsToFile(string spath, ListView lv)
		{
			ExportItemsToFile(spath, lv, false);
		}

		public static void ExportItemsToFile(string spath, ListView lv, bool bexportselecteditems)
		{
			StringBuilder strbld = new StringBuilder();
			using (StreamWriter sw = new StreamWriter(spath, false, Encoding.UTF8))
			{
				// Exports only selected items when requested; SubItems includes the item's own
				// text as its first field.
				foreach(ListViewItem lvitem in (bexportselecteditems ? (System.Collections.ICollection)lv.SelectedItems : (System.Collections.ICollection)lv.Items))
				{
					strbld.Length = 0;
					foreach(ListViewItem.ListViewSubItem lvitemsubitem in lvitem.SubItems)
					{
						if (strbld.Length > 0)
							strbld.Append(',');
						// A field containing a comma is quoted: subitems a and b,c give a,"b,c".
						if (lvitemsubitem.Text.IndexOf(',') >= 0)
							strbld.AppendFormat("\"{0}\"", lvitemsubitem.Text);
						else
							strbld.Append(lvitemsubitem.Text);
					}
					sw.WriteLine(strbld.ToString());
				}
			}
		}
	}
}
