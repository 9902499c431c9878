namespace GarbeLix.Data.Report.GSD
{
	using System;
	
	/// <summary>
	/// Summary for Daily Email Statistics handler.
	/// </summary>
	public class DailyEmailStats : EmailStats
	{
		/// <summary>
		/// This holds a date only, built from year, month and day with no time of day.
		/// </summary>
		internal DateTime _Day;
		
		/// <summary>
		/// Gets Day.
		/// </summary>
		public DateTime Day
		{
			get
			{
				return _Day;
			}
		}
		
		public override string ToString()
		{
			// Only the day is printed; the counts from EmailStats are left out.
			return string.Format("DailyEmailStats: Day={0}", Day);
		}
	}
}
