namespace GarbeLix.Data.Report.GSD
{
	/// <summary>
	/// Summary for Email Statistics handler.
	/// </summary>
	public class EmailStats
	{
		/// <summary>
		/// The counts stay 0 when the database returns NULL or no row for a bucket.
		/// </summary>
		internal int _Emails;
		
		/// <summary>
		/// Gets Emails.
		/// </summary>
		public int Emails
		{
			get
			{
				return _Emails;
			}
		}
		
		internal int _Spam;
		
		/// <summary>
		/// Gets Spam.
		/// </summary>
		public int Spam
		{
			get
			{
				return _Spam;
			}
		}
		
		public override string ToString()
		{
			return string.Format("EmailStats: Emails={0}, Spam={1}", Emails, Spam);
		}
	}
}
