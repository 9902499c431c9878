/*
 * Keeps objects in a SortedList under lowercased keys. Get, Set, Remove and the indexer therefore
 * treat keys without regard to case, and enumeration yields the stored values in key order.
 */
using System;
using System.Collections;

namespace ZaldeRia.Data
{
	internal class IniCache : IEnumerable
	{
		private SortedList	m_cache = new SortedList();

		public object Get(string skey)
		{
			skey = skey.ToLower();
			// A missing key returns null, the same as a key stored with a null value.
			return m_cache.ContainsKey(skey) ? m_cache[skey] : null;
		}
 
		public void Set(string skey, object obj)
		{
			m_cache[skey.ToLower()] = obj;
		}

		public void Clear()
		{
			m_cache.Clear();
		}

		public void Remove(string skey)
		{
			m_cache.Remove(skey.ToLower());
		}

		public object this [string skey]
		{
			get { return Get(skey); }
			set	{ Set(skey, value); }
		}

		//*********************************
		// GetEnumerator
		//*********************************
		public IEnumerator GetEnumerator() 
		{
			return m_cache.Values.GetEnumerator();
		}
	}
}
