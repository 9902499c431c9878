using System;

namespace ZaldeRia.Data
{
	// One [section] of an ini file; keys are matched without regard to case.
	public class IniSection
	{
		internal IniSection(IniFile inifile, string sname)
		{
			m_inifile	= inifile;
			m_sname		= sname;
		}

		public string Name
		{
			get { return m_sname; }
		}

		// The key's value, or an empty one that is stored once it is set.
		public IniValue this [string skey]
		{
			get { return Get(skey, string.Empty); }
		}

		// The key's value, or one holding sdefault that is stored once it is set.
		public IniValue Get(string skey, string sdefault)
		{
			IniValue inivalue = FindKey(skey);
			return (inivalue != null) ? inivalue : new IniValue(this, skey, sdefault);
		}

		// The key's value, or null when the section has no such key.
		public IniValue FindKey(string skey)
		{
			return (IniValue)m_cache.Get(skey);
		}

		// Stores the value (a null Value removes its key) and writes the file.
		internal void i_Set(IniValue inivalue)
		{
			if (inivalue.Value == null)
				m_cache.Remove(inivalue.Key);
			else
				m_cache.Set(inivalue.Key, inivalue);
			m_inifile.Save();
		}

		internal IniCache	m_cache = new IniCache();
		private IniFile		m_inifile;
		private string		m_sname;
	}
}
