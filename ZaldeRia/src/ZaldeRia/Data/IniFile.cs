using System;
using System.IO;

namespace ZaldeRia.Data
{
	// One ini file, read on first use; a changed value writes the whole file back.
	public class IniFile
	{
		internal IniFile(string spath)
		{
			m_spath = spath;
		}

		// The section, made (empty) when the file has none of that name.
		public IniSection this [string ssection]
		{
			get
			{
				IniSection inisection = Find(ssection);
				if (inisection == null)
				{
					inisection = new IniSection(this, ssection);
					m_cache.Set(ssection, inisection);
				}
				return inisection;
			}
		}

		// The section, or null when the file has none of that name.
		public IniSection Find(string ssection)
		{
			Load();
			return (IniSection)m_cache.Get(ssection);
		}

		private void Load()
		{
			if (m_bloaded)
				return;
			m_bloaded = true;
			if (!File.Exists(m_spath))
				return;

			IniSection inisection = null;
			using (StreamReader sr = new StreamReader(m_spath, true))
			{
				string sline;
				while ((sline = sr.ReadLine()) != null)
				{
					sline = sline.Trim();
					if (IniParser.IsComment(sline))
						continue;
					if (IniParser.IsSection(sline))
					{
						string sname = IniParser.GetSectionName(sline);
						inisection = IniParser.IsValidSectionName(sname) ? this[sname] : null;
					}
					else if ((inisection != null) && IniParser.IsValue(sline))
					{
						IniValue inivalue = IniParser.ParseValue(inisection, sline);
						inisection.m_cache.Set(inivalue.Key, inivalue);
					}
				}
			}
		}

		internal void Save()
		{
			string sfolder = Path.GetDirectoryName(m_spath);
			if (!Directory.Exists(sfolder))
				Directory.CreateDirectory(sfolder);
			using (StreamWriter sw = new StreamWriter(m_spath, false))
			{
				foreach (IniSection inisection in m_cache)
				{
					sw.WriteLine("[" + inisection.Name + "]");
					foreach (IniValue inivalue in inisection.m_cache)
						sw.WriteLine(inivalue.Key + "=" + inivalue.Value);
					sw.WriteLine();
				}
			}
		}

		private string		m_spath;
		private bool		m_bloaded;
		private IniCache	m_cache = new IniCache();
	}
}
