using System;
using System.IO;

namespace ZaldeRia.Data
{
	// A folder of ini files, each opened by its name without the ".ini" extension.
	public class IniFolder
	{
		public IniFolder(string sfolder)
		{
			sfolder = sfolder.Replace('\\', '/');
			if (!Path.IsPathRooted(sfolder))
				sfolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sfolder);
			m_sfolder = sfolder;
		}

		public IniFile this [string sname]
		{
			get
			{
				IniFile inifile = (IniFile)m_cache.Get(sname);
				if (inifile == null)
				{
					inifile = new IniFile(Path.Combine(m_sfolder, sname + ".ini"));
					m_cache.Set(sname, inifile);
				}
				return inifile;
			}
		}

		private string		m_sfolder;
		private IniCache	m_cache = new IniCache();
	}
}
