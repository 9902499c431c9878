/*
 * Holds one day's email counts split into thirteen SCL buckets. GSD creates one per date it reads
 * and fills it by adding each row's count to the bucket for that row's SCL value.
 */
namespace GarbeLix.Data.Report.GSD
{
	using System;
	using System.Text;

	public class DailySCL
	{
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
		
		/// <summary>
		/// Index 0 holds SCL -2 and below, and index 12 holds SCL values above 9.
		/// </summary>
		internal int[] _SCL = new int[13];
		
		public int[] SCL
		{
			get
			{
				return _SCL;
			}
		}
		
		internal DailySCL(DateTime day)
		{
			_Day = day;
			for (int i = 0; i < _SCL.Length; i++)
			{
				_SCL[i] = 0;
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < _SCL.Length; i++)
			{
				if (i > 0)
				{
					sb.Append(",");
				}
				sb.Append(_SCL[i].ToString());
			}
			sb.Append("]");
			return string.Format("DailySCL: Day={0}, SCL={1}", Day, sb.ToString());
		}
	}
}
