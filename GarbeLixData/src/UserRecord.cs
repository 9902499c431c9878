namespace GarbeLix.Data
{
	using System;
	using System.Data.SqlClient;
	
	/// <summary>
	/// Represents a record in the Users table.
	/// </summary>
	public class UserRecord
	{
		/// <summary>
		/// Fields are internal so the data layer can fill them; callers see only the read-only
		/// getters below.
		/// </summary>
		internal string _UserName;	

		internal string _Verifier;	
		
		internal int? _Rights;	
		
		internal bool? _ADSync;

		internal bool? _AnySrv;
		
		/// <summary>
		/// Gets UserName.
		/// </summary>
		public string UserName
		{
			get
			{
				return _UserName;
			}
		}
		
		/// <summary>
		/// Gets Verifier.
		/// </summary>
		public string Verifier
		{
			get
			{
				return _Verifier;
			}
		}
		
		
		/// <summary>
		/// Gets Rights.
		/// </summary>
		public int? Rights
		{
			get
			{
				return _Rights;
			}
		}
		
		/// <summary>
		/// Gets ADSync.
		/// </summary>
		public bool? ADSync
		{
			get
			{
				return _ADSync;
			}
		}

		/// <summary>
		/// Gets AnySrv.
		/// </summary>
		public bool? AnySrv
		{
			get
			{
				return _AnySrv;
			}
		}

		//////////////////////////////////////////
		//  Generated Object Basic Methods
		//////////////////////////////////////////		
		
		public override string ToString()
		{
			// Verifier is printed as a placeholder so the logged or displayed string never carries
			// its value; keep it out when adding fields.
			return string.Format("UserRecord: UserName={0},Verifier=???,Rights={1},ADSync={2},AnySrv={3}", UserName, Rights, ADSync, AnySrv);
		}
	}
}
