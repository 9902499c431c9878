namespace GarbeLix.Data.Report.GSD
{
	using System;

	/// <summary>
	/// Summary for EML Action handler.
	/// </summary>
	public class EMLAction
	{
		/// <summary>
		/// These are mail totals per filter action, filled from the Action columns of the GSD
		/// parameters row.
		/// </summary>
		internal int _Rerouted;
		
		/// <summary>
		/// Gets Rerouted.
		/// </summary>
		public int Rerouted
		{
			get
			{
				return _Rerouted;
			}
		}
		
		internal int _Deleted;
		
		/// <summary>
		/// Gets Deleted.
		/// </summary>
		public int Deleted
		{
			get
			{
				return _Deleted;
			}
		}
		
		internal int _Rejected;
		
		/// <summary>
		/// Gets Rejected.
		/// </summary>
		public int Rejected
		{
			get
			{
				return _Rejected;
			}
		}
		
		/// <summary>
		/// Any count stays 0 when its column is NULL, so a zero can mean no data as well as no
		/// mail.
		/// </summary>
		internal int _Accepted;
				
		/// <summary>
		/// Gets Accepted.
		/// </summary>
		public int Accepted
		{
			get
			{
				return _Accepted;
			}
		}
		
		
		public override string ToString()
		{
			return string.Format("EMLAction: Rerouted={0},Deleted={1},Rejected={2},Accepted={3}", Rerouted, Deleted, Rejected, Accepted);
		}
	}
}
