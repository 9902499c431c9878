/*
 * Exposes one process-wide DataIniConfig, built over the data folder, through static members that
 * forward to it. DataIniConfig maps names to files in its IniFolder. It reads Config's Globals
 * section to pick the language-specific string files and its Folders section to resolve folder
 * paths.
 */
using System;
using ZaldeRia.Helpers;

namespace ZaldeRia.Data
{
	public sealed class IniConfig
	{
		static private DataIniConfig	s_config = new DataIniConfig(".\\data");

		static public  IniFolder	IniFolder	{ get { return s_config.IniFolder; } }
		static public  IniFile		Config		{ get { return s_config.Config;			} }
		static public  IniFile		Strings		{ get { return s_config.Strings;		} }
		static public  IniFile		FormStrings	{ get { return s_config.FormStrings;	} }
		static public  IniFile		UIState		{ get { return s_config.UIState;		} }

		static public string GetFolder(string sfolder, string sdefaultfolderpath)
		{
			return s_config.GetFolder(sfolder, sdefaultfolderpath);
		}

		static public string LanguageName(string sname)
		{
			return s_config.LanguageName(sname);
		}

		public static DataIniConfig DataIniConfig { get { return s_config; } }
	}

	public class DataIniConfig
	{
		public DataIniConfig(string sconfigfolder)
		{
			m_inidata = new IniFolder(sconfigfolder);
		}

		public IniFolder	IniFolder	{ get { return m_inidata; } }
		public IniFile		Config		{ get { return IniFolder["config"];							} }
		public IniFile		Strings		{ get { return IniFolder[LanguageName("strings")];			} }
		public IniFile		FormStrings	{ get { return IniFolder[LanguageName("formstrings")];		} }
		public IniFile		UIState		{ get { return IniFolder["uistate"];						} }

		public string GetFolder(string sfolder, string sdefaultfolderpath)
		{
			// The stored or default path goes through NormalizePath, so a relative value is
			// resolved against the entry assembly's directory.
			return PathHelpers.NormalizePath(Config["Folders"].Get(sfolder, sdefaultfolderpath).Value);
		}

		public string LanguageName(string sname)
		{
			string slanguage = Config["Globals"].Get("Language", "eng").Value.ToLower();
			// Example: Language set to DEU gives res.deu.strings, and the eng default gives
			// res.eng.strings. The setting is read on each call, so Strings and FormStrings follow
			// a changed language on their next access.
			return string.Format("res.{1}.{0}", sname, slanguage);
		}

		private IniFolder			m_inidata;
	}
}
