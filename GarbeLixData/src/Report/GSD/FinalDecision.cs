namespace GarbeLix.Data.Report.GSD
{
	/// <summary>
	/// Summary for Final Decision handler.
	/// </summary>
	public class FinalDecision
	{
		/// <summary>
		/// These are moderation outcome counts from the Decision and NotModerated columns of the
		/// GSD parameters row.
		/// </summary>
		internal int _Resubmitted;
		
		/// <summary>
		/// Gets Resubmitted.
		/// </summary>
		public int Resubmitted
		{
			get
			{
				return _Resubmitted;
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
		
		internal int _DeletedByMaintenance;
		
		/// <summary>
		/// Gets DeletedByMaintenance.
		/// </summary>
		public int DeletedByMaintenance
		{
			get
			{
				return _DeletedByMaintenance;
			}
		}
		
		internal int _Others;
		
		/// <summary>
		/// Gets Others.
		/// </summary>
		public int Others
		{
			get
			{
				return _Others;
			}
		}

		/// <summary>
		/// Unlike the others, this is read from a column named NotModerated with no Decision
		/// prefix.
		/// </summary>
		internal int _NotModerated;
		
		/// <summary>
		/// Gets NotModerated.
		/// </summary>
		public int NotModerated
		{
			get
			{
				return _NotModerated;
			}
		}

		/// <summary>
		/// Any count stays 0 when its column was NULL, so a zero may mean the data is missing
		/// rather than that nothing happened.
		/// </summary>
		public override string ToString()
		{
			return string.Format("FinalDecision: Resubmitted={0},Deleted={1},DeletedByMaintenance={2},Others={3},NotModerated={4}", Resubmitted, Deleted, DeletedByMaintenance, Others, NotModerated);
		}
	}
}
