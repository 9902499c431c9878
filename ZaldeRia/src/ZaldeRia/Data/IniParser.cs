/*
 * Classifies and splits trimmed INI lines: blank or ; lines are comments, [name] lines are
 * sections, and lines with an = after the first character are key/value pairs. ReadIniValue uses
 * these tests to scan one file for one key without building any section objects. It returns the
 * default text when the file cannot be opened or the key is absent.
 */
using System;
using System.IO;


namespace ZaldeRia.Data
{
	internal class IniParser
	{
		//**************************
		// IsComment
		//**************************
		public static bool IsComment(string sline)
		{
			return (sline == string.Empty) || (sline.StartsWith(";"));
		}

		//**************************
		// IsValue
		//**************************
		public static bool IsValue(string sline)
		{
			// An = at position 0 does not count, so =x is not a key/value line.
			return (!IsSection(sline)) && (sline.IndexOf('=') > 0);
		}

		//**************************
		// ParseIniValue
		//**************************
		public static string[] ParseValue(string sline)
		{
			// Splits at the first = only and trims both parts: a = b=c gives a and b=c.
			string[] skeyvalue = sline.Split("=".ToCharArray(), 2);
			for (int i = 0; i < skeyvalue.Length; i++)
				skeyvalue[i] = skeyvalue[i].Trim();

			return skeyvalue;
		}

		//**************************
		// ParseIniValue
		//**************************
		public static void ParseValue(string sline, out string skey, out string svalue)
		{
			// Assumes the line contains =, as IsValue checks; otherwise there is no second element
			// and indexing it throws.
			string[] skeyvalue = ParseValue(sline);
			skey	= skeyvalue[0];
			svalue	= skeyvalue[1];
		}

		//**************************
		// ParseIniValue
		//**************************
		public static IniValue ParseValue(IniSection inisection, string sline)
		{
			return new IniValue(inisection, ParseValue(sline));
		}

		//**************************
		// IsSection
		//**************************
		public static bool IsSection(string sline)
		{
			return sline.StartsWith("[") && sline.EndsWith("]");
		}

		//**************************
		// GetSectionName
		//**************************
		public static string GetSectionName(string sline)
		{
			return sline.Substring(1, sline.Length - 2).Trim();
		}

		//**************************
		// IsValidSectionName
		//**************************
		public static bool IsValidSectionName(string ssection)
		{
			if (ssection == string.Empty)
				return false;

			// Brackets inside the name are rejected, so a line like [a]b] is not treated as a
			// section.
			if (ssection.IndexOfAny("[]".ToCharArray()) != -1)
				return false;

			return true;
		}

		// Read only ut for INI conyfig
		// Because of speed
		public static string ReadIniValue(string sreadpath, string sreadsection, string sreadkey, object objdefault)
		{
			string			sline, sectionName, key;
			string			value;
			bool			inRequestedSection		= false;
			StreamReader	sr = null;
			
			// Section and key are compared in lower case, so matching ignores case; objdefault
			// must be non-null, since its ToString is the result on every fallback.
			sreadsection	= sreadsection.ToLower().Trim();
			sreadkey		= sreadkey.ToLower().Trim();
			
			try
			{
				sr = new StreamReader(sreadpath, true);
			}
			catch(Exception)
			{
				return objdefault.ToString();
			}
            
			using (sr) 
			{
				while((sline = sr.ReadLine()) != null) 
				{
					sline = sline.Trim();
					
					// Non valid lines
					if (IniParser.IsComment(sline))
						continue;
					
					if (IniParser.IsSection(sline))
					{
						sectionName = IniParser.GetSectionName(sline);
						// Invalid headers are skipped without ending the requested section, so
						// keys after such a line are still searched.
						if (!IniParser.IsValidSectionName(sectionName))
							continue;
						
						// Stops at the first valid header after the requested section, so only the
						// first occurrence of a repeated section is searched.
						if (inRequestedSection)
							break;
						
						if (sectionName.ToLower() == sreadsection)
							inRequestedSection = true;
					}
					else if (inRequestedSection)
					{
						//  Here must be key
						if (IniParser.IsValue(sline))
						{
							IniParser.ParseValue(sline, out key, out value);
							// The first matching key wins; later duplicates in the same section
							// are ignored.
							if (key.ToLower() == sreadkey)
								return value;
						}
					}
				}
			}
			return objdefault.ToString();
		}
	}
}
