/*
 * Reads the trimmed text of a named or numbered group from a regex Match, and its Int32 value. A
 * null or failed match, or any error, gives an empty string or -1.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZaldeRia.Helpers
{
	public sealed class RegExHlps
	{
		public static string GetValueString(Match mtch, string sgroupname)
		{
			if ((mtch == null) || (!mtch.Success))
				return string.Empty;

			string ret;
			try
			{
				ret = mtch.Groups[sgroupname].Value.Trim();
				if (ret == null) ret = string.Empty;
			}
			catch(Exception)
			{
				ret = string.Empty;
			}
			return ret;
		}

		public static int GetValueInt32(Match mtch, string sgroupname)
		{
			if ((mtch == null) || (!mtch.Success))
				return -1;

			try
			{
				// Empty or non-numeric group text fails Int32.Parse, so the result is -1, the same
				// as a group holding -1.
				return Int32.Parse(GetValueString(mtch, sgroupname));
			}
			catch
			{
				return -1;
			}
		}

		public static string GetValueString(Match mtch, int igroupidx)
		{
			if ((mtch == null) || (!mtch.Success))
				return string.Empty;

			string ret;
			try
			{
				ret = mtch.Groups[igroupidx].Value.Trim();
				if (ret == null) ret = string.Empty;
			}
			catch(Exception)
			{
				ret = string.Empty;
			}
			return ret;
		}

		public static int GetValueInt32(Match mtch, int igroupidx)
		{
			if ((mtch == null) || (!mtch.Success))
				return -1;

			try
			{
				return Int32.Parse(GetValueString(mtch, igroupidx));
			}
			catch
			{
				return -1;
			}
		}
	}
}
