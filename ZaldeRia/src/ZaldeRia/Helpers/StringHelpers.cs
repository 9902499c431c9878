/*
 * String utilities for lenient integer parsing, null and blank defaults, character filtering and
 * whitespace collapsing.
 */
using System;
using System.Text;

namespace ZaldeRia.Helpers
{
	//******************************
	// StringHelpers
	//******************************
	public sealed class StringHelpers
	{
		public static int ToInt32(string str)
		{
			try
			{
				// Keeps only digits, plus a minus sign when the trimmed text starts with one:
				// -12ab3 gives -123 and a-5 gives 5. Null, digitless or overflowing text gives 0.
				return Int32.Parse((str.TrimStart().StartsWith("-") ? "-" : "") + Filter(str, "0123456789"));
			}
			catch
			{
				return 0;
			}
		}

		public static string NoNull(string sstr)
		{
			return NoNull(sstr, string.Empty);
		}

		public static string NoNull(string sstr, string sdefault)
		{
			if (sstr != null) return sstr;
			return sdefault;
		}

		public static string NoEmpty(string sstr, string sdefault)
		{
			// Whitespace-only text counts as empty, but non-empty text is returned untrimmed.
			if (sstr != null)
				if (sstr.Trim() != string.Empty)
					return sstr;
			return sdefault;
		}

		public static string FilterRemove(string sstr, string sfilter)
		{
			StringBuilder strbld	= new StringBuilder(sstr.Length);
			foreach(char cchar in sstr)
				if (sfilter.IndexOf(cchar) == -1)
					strbld.Append(cchar);
			return strbld.ToString();
		}

		public static string Filter(string sstr, string sfilter)
		{
			StringBuilder strbld	= new StringBuilder(sstr.Length);
			foreach(char cchar in sstr)
				if (sfilter.IndexOf(cchar) != -1)
					strbld.Append(cchar);
			return strbld.ToString();
		}

		public static string FilterExcessWhiteSpace(string sstr)
		{
			StringBuilder	strbld		= new StringBuilder(sstr.Length);
			// Starting as true drops leading whitespace. Each run of whitespace becomes one space
			// and Trim removes a trailing one, so "  a \t b  " gives "a b".
			bool			lastWasSpace = true;
			foreach(char cchar in sstr)
			{
				if (!Char.IsWhiteSpace(cchar))
				{
					strbld.Append(cchar);
					lastWasSpace = false;
				}
				else if (!lastWasSpace)
				{
					strbld.Append(' ');
					lastWasSpace = true;
				}
			}
			return strbld.ToString().Trim();
		}
	}
}
