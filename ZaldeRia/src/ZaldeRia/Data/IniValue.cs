/*
 * Holds one key/value pair of an IniSection. Each change to Value, including through the Int32 and
 * Int64 setters, passes this object back to its section through i_Set.
 */
using System;

namespace ZaldeRia.Data
{
	public class IniValue
	{
		internal IniValue(IniSection inisection, string[] skeyvalue)
		{
			if (inisection == null)
				throw new ArgumentNullException();

			if (skeyvalue == null)
				throw new ArgumentNullException();

			// Elements past the first two are ignored; ParseValue produces at most two.
			if (skeyvalue.Length < 2)
				throw new ArgumentException();

			// Initialize
			m_inisection	= inisection;
			m_skey			= skeyvalue[0];
			m_svalue		= skeyvalue[1];
		}

		internal IniValue(IniSection inisection, string skey, string svalue)
		{
			if ((inisection == null) || (skey == null) || (svalue == null))
				throw new ArgumentNullException();

			// Initialize
			m_inisection	= inisection;
			m_skey			= skey;
			m_svalue		= svalue;
		}

		public  int		Int32
		{
			get
			{
				try
				{
					return Int32.Parse(this.Value);
				}
				catch(Exception)
				{
					// Any parse failure, such as empty or non-numeric text or overflow, reads as
					// 0, indistinguishable from a stored 0.
					return 0;
				}
			}
			set { this.Value = value.ToString(); }
		}

		public  long	Int64
		{
			get
			{
				try
				{
					return Int64.Parse(this.Value);
				}
				catch(Exception)
				{
					return 0;
				}
			}
			set { this.Value = value.ToString(); }
		}

		public void Delete() 
		{
			// Sets the value to null directly, bypassing the Value setter's null check, before
			// handing itself to i_Set and dropping its key from IniSection.m_cache.
			m_svalue = null;
			m_inisection.i_Set(this);
			IniSection.m_cache.Remove(this.Key);
		}

		public string Key		
		{
			get { return m_skey; }
		}
		public string Value	
		{
			get { return m_svalue; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				m_svalue = value;
				m_inisection.i_Set(this);
			}
		}

		public override string ToString() 
		{
			return Value;
		}

		public IniSection IniSection
		{
			get { return m_inisection; }
		}

		private IniSection m_inisection;
		private string m_skey;
		private string m_svalue;
	}
}
