/*
 * Loads the GSD report for one user from a series of stored procedures, all run on one connection
 * inside one transaction, and keeps the results in fields read through get-only properties.
 * LoadGSD opens the connection and first reads the summary row that sets the date range and
 * totals. Only when both dates exist does it run the loaders for SCL totals, daily load, daily
 * SCL, day of week, hour of day and the last 300 minutes. The loaders share the connection and
 * transaction fields that LoadGSD sets, so they work only while it runs. The constructor prefills
 * the fixed-size arrays so their slots are never null.
 */
namespace GarbeLix.Data.Report.GSD
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Diagnostics;
	using log4net;

	/// <summary>
	/// Data access for the GSD report.
	/// </summary>
	public class GSD
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(GSD));
		private static readonly string GSDProc = "dbo._GSD";
		private static readonly string GSDSCLProc = "dbo._GSDSCL";
		private static readonly string GSDDailyProc = "dbo._GSDDaily";
		private static readonly string GSDDailySCLProc = "dbo._GSDDailySCL";
		private static readonly string GSDDayOfWeekProc = "dbo._GSDDayOfWeek";
		private static readonly string GSDHourProc = "dbo._GSDHour";
		private static readonly string GSDLastHoursProc = "dbo._GSDLastHours";
		
		/// <summary>
		/// Both stay null until LoadGSDParams reads a non-null value; LoadGSD runs the other
		/// loaders only when both are set.
		/// </summary>
		internal DateTime? _DateFrom;
		internal DateTime? _DateTo;
		internal int _TotalEmails;
		internal EMLAction _Action = new EMLAction();
		internal FinalDecision _Decision = new FinalDecision();
		internal int _MatchedSCLRule;
		
		/// <summary>
		/// Thirteen SCL buckets: index 0 for SCL -2 and below, 1 for -1, 2 through 11 for SCL 0
		/// through 9, and 12 for anything above 9; see GetSCLIndex.
		/// </summary>
		internal int[] _SCLTotal = new int[13];
		internal List<DailyEmailStats> _DailyLoad = new List<DailyEmailStats>();
		/// <summary>
		/// Stays null until LoadDailySCL runs, so it is null when the summary row lacks a complete
		/// date range.
		/// </summary>
		internal DailySCL[] _DailySCL;
		/// <summary>
		/// The slot is the DayOfWeek column minus one, so rows 1 to 7 fill slots 0 to 6.
		/// </summary>
		internal EmailStats[] _DayOfWeekLoad = new EmailStats[7];
		/// <summary>
		/// One slot per hour 0 to 23, indexed directly by the Hour column.
		/// </summary>
		internal EmailStats[] _HourOfDayLoad = new EmailStats[24];
		/// <summary>
		/// One slot per minute over five hours (5 × 60 = 300), indexed by the Minute column.
		/// </summary>
		internal EmailStats[] _LastFiveHours = new EmailStats[300];
		
		internal DateTime _LocalTime;

		// initialized in ctor
		private int UserID;
		private string connectionString;
		/// <summary>
		/// Applied as CommandTimeout to every stored procedure command this class builds.
		/// </summary>
		private int commandTimeout;
		
		// initialized when opening a connection
		private DBConnection connection;
		
		// initialized when starting a transaction
		private IDbTransaction transaction;

		/// <summary>
		/// Gets DateFrom.
		/// </summary>
		public DateTime? DateFrom
		{
			get
			{
				return _DateFrom;
			}
		}
		
		/// <summary>
		/// Gets DateTo.
		/// </summary>
		public DateTime? DateTo
		{
			get
			{
				return _DateTo;
			}
		}
		
		/// <summary>
		/// Gets TotalEmails.
		/// </summary>
		public int TotalEmails
		{
			get
			{
				return _TotalEmails;
			}
		}
		
		/// <summary>
		/// Gets Action.
		/// </summary>
		public EMLAction Action
		{
			get
			{
				return _Action;
			}
		}
		
		/// <summary>
		/// Gets Decision.
		/// </summary>
		public FinalDecision Decision
		{
			get
			{
				return _Decision;
			}
		}
		
		/// <summary>
		/// Gets MatchedSCLRule.
		/// </summary>
		public int MatchedSCLRule
		{
			get
			{
				return _MatchedSCLRule;
			}
		}
		
		/// <summary>
		/// Gets SCLTotal.
		/// </summary>
		public int[] SCLTotal
		{
			get
			{
				return _SCLTotal;
			}
		}
		
		/// <summary>
		/// Gets DailyLoad.
		/// </summary>
		public List<DailyEmailStats> DailyLoad
		{
			get
			{
				return _DailyLoad;
			}
		}
		
		/// <summary>
		/// Gets DailySCL.
		/// </summary>
		public DailySCL[] DailySCL
		{
			get
			{
				return _DailySCL;
			}
		}
		
		/// <summary>
		/// Gets DayOfWeekLoad.
		/// </summary>
		public EmailStats[] DayOfWeekLoad
		{
			get
			{
				return _DayOfWeekLoad;
			}
		}
		
		/// <summary>
		/// Gets HourOfDayLoad.
		/// </summary>
		public EmailStats[] HourOfDayLoad
		{
			get
			{
				return _HourOfDayLoad;
			}
		}
		
		/// <summary>
		/// Gets LastFiveHours.
		/// </summary>
		public EmailStats[] LastFiveHours
		{
			get
			{
				return _LastFiveHours;
			}
		}

		/// <summary>
		/// Gets LocalTime.
		/// Important: this value is only set when LastFiveHours is loaded;
		/// before that it holds no meaningful time.
		/// It the time difference between the database server and this webserver
		/// is greater than 2 minutes, then results will be inaccurate.
		/// </summary>
		public DateTime LocalTime
		{
			get
			{
				return _LocalTime;
			}
		}

		//////////////////////////////////////////
		//  Generated Object Basic Methods
		//////////////////////////////////////////
		
		internal GSD(int UserID, string connectionString, int commandTimeout)
		{
			log.DebugFormat("GSD(UserID={0},connectionString=<hidden>,commandTimeout={1})", UserID, commandTimeout);
			
			this.UserID = UserID;
			this.connectionString = connectionString;
			this.commandTimeout = commandTimeout;

			// fill in the blanks for HourOfDayLoad and just to be on the safe side DayOfWeekLoad.
			// make the client code simpler.

			for (int i = 0; i < SCLTotal.Length; i++)
			{
				// LoadSCL adds into these slots with +=, so every bucket must start at zero.
				SCLTotal[i] = 0;
			}
			
			for (int i = 0; i < DayOfWeekLoad.Length; i++)
			{
				// Each slot gets its own EmailStats, so the loaders can assign _Emails and _Spam
				// directly and a slot with no row reads as zero counts.
				DayOfWeekLoad[i] = new EmailStats();
			}
		
			for (int i = 0; i < HourOfDayLoad.Length; i++)
			{
				HourOfDayLoad[i] = new EmailStats();
			}
			
			for (int i = 0; i < LastFiveHours.Length; i++)
			{
				// The same holds for all 300 minute slots: a minute with no row from the procedure
				// reports zero emails and zero spam.
				LastFiveHours[i] = new EmailStats();
			}
		}

		/// <summary>
		/// Load all GSD Data using a single transaction.
		/// </summary>
		internal void LoadGSD()
		{
			log.Debug("LoadGSD()");

			try
			{
				// The using block disposes the connection on every exit, including when a loader
				// throws.
				using (this.connection = new DBConnection(this.connectionString))
				{
					log.Debug("Opening connection.");
					this.connection.Open();

					log.Debug("Beginning transaction.");
					this.transaction = this.connection.BeginTransaction();
					
					try
					{
						// This must run first, because it sets DateFrom and DateTo, which decide
						// whether the remaining loaders run at all.
						LoadGSDParams();
													
                        // if no date range, we can stop right here
                        if (DateFrom.HasValue && DateTo.HasValue)
						{
						    // no need to date-adjust this, is not date-based.
						    LoadSCL();
						    
						    // Each loader builds its own command on the same connection and
						    // transaction and relies only on the constructor's fields and
						    // LoadGSDParams, not on another loader's results.
						    LoadDailyLoadAndSpam();
						    LoadDailySCL();
						
						    LoadDayOfWeekLoadAndSpam();
						
						    LoadHourOfDayLoadAndSpam();
						    GetLastFiveHours();
						}

						log.Debug("Committing transaction.");
						// The commit also happens when the date range is missing and only the
						// summary row was read.
						this.transaction.Commit();
					}
					catch
					{
						log.Debug("Rolling back transaction.");
						// Any exception from a loader rolls back the transaction and is rethrown
						// to the caller; fields already filled by earlier loaders keep their
						// values.
						this.transaction.Rollback();
						throw;
					}
				}
			}
			finally
			{
				log.Debug("LoadGSD: Returns");
			}

		}


		
		// return number of days to add to utc to get local
		internal static double GetTimeOffset()
		{
			// Local time minus UTC, in days: a UTC+2 host gives 2 / 24 ≈ 0.0833. The daily, daily
			// SCL, day-of-week and hour procedures receive it as @DateOffset.
			double days = DateTime.Now.Subtract(DateTime.UtcNow).TotalDays;
			log.DebugFormat("GetTimeOffset returns: {0}", days);
			return days;
		}
	
		private void LoadGSDParams()
		{
			log.Debug("LoadGSDParams()");
			try
			{
				log.DebugFormat("Invoking stored procedure {0}", GSDProc);
		// We know this one returns few records so there is no reason to prepare it.
				DBCommand comm = new DBCommand(GSDProc, this.connection, this.transaction);
		
				comm.CommandTimeout = this.commandTimeout;
				
				comm.CommandType = CommandType.StoredProcedure;
		
				// Every procedure in this class is filtered by the user ID passed to the
				// constructor.
				comm.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
				
				log.Debug("Executing reader.");
				
				using (IDataReader r = comm.ExecuteReader())
				{
					// read the first record.
					if (r.Read())
					{
						// Only the first row is used; any further rows are ignored.
						LoadGSDParamsFromReader(r);
					}
					else
					{
						// With no row, DateFrom and DateTo stay null and LoadGSD skips every other
						// loader.
						log.Debug("No GSD parameters could be loaded.");
					}
				}
			}
			finally
			{
				log.Debug("LoadGSDParams: Returns");
			}

		}

		
		private void LoadGSDParamsFromReader(IDataReader r)
		{
			// Each column is optional: a DBNull leaves the field at its default, which is null for
			// the dates and zero for the counts.
			if (!Convert.IsDBNull(r["DateFrom"]))
			{
				// If the value arrives with an unspecified kind, ToLocalTime treats it as UTC and
				// shifts it to this server's zone.
				_DateFrom = Convert.ToDateTime(r["DateFrom"]).ToLocalTime();
				log.DebugFormat("DateFrom: {0}", _DateFrom);
			}
			
			if (!Convert.IsDBNull(r["DateTo"]))
			{
				_DateTo = Convert.ToDateTime(r["DateTo"]).ToLocalTime();
				log.DebugFormat("DateTo: {0}", _DateTo);
			}

			if (!Convert.IsDBNull(r["TotalEmails"]))
			{
				_TotalEmails = Convert.ToInt32(r["TotalEmails"]);
				log.DebugFormat("TotalEmails: {0}", _TotalEmails);
			}
						
			if (!Convert.IsDBNull(r["ActionRerouted"]))
			{
				// These write the internal fields of the EMLAction and FinalDecision instances
				// that the Action and Decision properties return.
				_Action._Rerouted = Convert.ToInt32(r["ActionRerouted"]);
				log.DebugFormat("ActionRerouted: {0}", _Action.Rerouted);
			}
            
			if (!Convert.IsDBNull(r["ActionDeleted"]))
			{
				_Action._Deleted = Convert.ToInt32(r["ActionDeleted"]);
				log.DebugFormat("ActionDeleted: {0}", _Action.Deleted);
			}
 
			if (!Convert.IsDBNull(r["ActionRejected"]))
			{
				_Action._Rejected = Convert.ToInt32(r["ActionRejected"]);
				log.DebugFormat("ActionRejected: {0}", _Action.Rejected);
			}
			
			if (!Convert.IsDBNull(r["ActionAccepted"]))
			{
				_Action._Accepted = Convert.ToInt32(r["ActionAccepted"]);
				log.DebugFormat("ActionAccepted: {0}", _Action.Accepted);
			}
				 
			if (!Convert.IsDBNull(r["DecisionResubmitted"]))
			{
				_Decision._Resubmitted = Convert.ToInt32(r["DecisionResubmitted"]);
				log.DebugFormat("DecisionResubmitted: {0}", _Decision.Resubmitted);
			}
			
			if (!Convert.IsDBNull(r["DecisionDeleted"]))
			{
				_Decision._Deleted = Convert.ToInt32(r["DecisionDeleted"]);
				log.DebugFormat("DecisionDeleted: {0}", _Decision.Deleted);
			}
			
			if (!Convert.IsDBNull(r["DecisionDeletedByMaintenance"]))
			{
				_Decision._DeletedByMaintenance = Convert.ToInt32(r["DecisionDeletedByMaintenance"]);
				log.DebugFormat("DecisionDeletedByMaintenance: {0}", _Decision.DeletedByMaintenance);
			}
			
			if (!Convert.IsDBNull(r["DecisionOthers"]))
			{
				_Decision._Others = Convert.ToInt32(r["DecisionOthers"]);
				log.DebugFormat("DecisionOthers: {0}", _Decision.Others);
			}
				
			// This column has no Decision prefix, but its value is stored on FinalDecision like
			// the others.
			if (!Convert.IsDBNull(r["NotModerated"]))
			{
				_Decision._NotModerated = Convert.ToInt32(r["NotModerated"]);
				log.DebugFormat("NotModerated: {0}", _Decision.NotModerated);
			}
			
			if (!Convert.IsDBNull(r["MatchedSCLRule"]))
			{
				_MatchedSCLRule = Convert.ToInt32(r["MatchedSCLRule"]);
				log.DebugFormat("MatchedSCLRule: {0}", _MatchedSCLRule);
			}
		}
		
		private void LoadSCL()
		{
			log.Debug("LoadSCL()");
			try
			{
				log.DebugFormat("Invoking stored procedure {0}", GSDSCLProc);
				
				DBCommand comm = new DBCommand(GSDSCLProc, this.connection, this.transaction);
		
				comm.CommandTimeout = this.commandTimeout;
				
				comm.CommandType = CommandType.StoredProcedure;  
		
				comm.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
		
				// SCLTotal is only ever added to and never reset, so its values accumulate across
				// loads on one instance.
				using (IDataReader r = comm.ExecuteReader())
				{
					// read all records.
					while (r.Read())
					{			
						// SCLNew is read without a DBNull check, so a null value throws and rolls
						// back the whole load.
						int sclNew = Convert.ToInt32(r["SCLNew"]);
						int sclIndex;
						// This is the same bucketing as GetSCLIndex: SCL 5 gives index 7, -1 gives
						// 1, -4 gives 0 and 12 gives 12.
						if (sclNew <= -2)
						{
							sclIndex = 0;
						}
						else if (sclNew == -1)
						{
							sclIndex = 1;
						}
						else if (sclNew > 9)
						{
							sclIndex = 12;
						}
						else
						{
							sclIndex = sclNew + 2;
						}
						// Rows that share a bucket add up; for example, SCL -3 and -5 both land
						// in index 0.
						SCLTotal[sclIndex] += Convert.ToInt32(r["SCLTotal"]);
					}
				}
			}
			finally
			{
				log.Debug("LoadSCL: Returns");
			}
		}

		private void LoadDailyLoadAndSpam()
		{
			log.Debug("LoadDailyLoadAndSpam()");
			try
			{
				// Prepare another command for another stored procedure.
				log.DebugFormat("Invoking stored procedure {0}", GSDDailyProc);
				
				DBCommand comm = new DBCommand(GSDDailyProc, this.connection, this.transaction);
		
				comm.CommandTimeout = this.commandTimeout;
				
				comm.CommandType = CommandType.StoredProcedure;

				comm.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
						
				// The offset is recomputed for each procedure, so each call gets the local offset
				// at the moment it runs.
				comm.Parameters.Add(new DBParameter("@DateOffset", DbType.Double, 4, GetTimeOffset()));
               
				log.Debug("Executing reader.");
				
				using (IDataReader r = comm.ExecuteReader())
				{
					// read all records.
					while (r.Read())
					{			
						int year = Convert.ToInt32(r["Year"]);
						int month = Convert.ToInt32(r["Month"]);
						int day = Convert.ToInt32(r["Day"]);
						DailyEmailStats o = new DailyEmailStats();
						
						// The date has no time part and is built from the Year, Month and Day
						// columns; an invalid combination throws ArgumentOutOfRangeException.
						o._Day = new DateTime(year, month, day);
						
						if (!Convert.IsDBNull(r["EmailCount"]))
						{
							o._Emails = Convert.ToInt32(r["EmailCount"]);
						}
						if (!Convert.IsDBNull(r["SpamCount"]))
						{
							o._Spam = Convert.ToInt32(r["SpamCount"]);
						}
						log.Debug(o);
						// Rows are appended in the order the procedure returns them, with no
						// sorting and no merging of repeated days.
						_DailyLoad.Add(o);
					}
				}
			}
			finally
			{
				log.Debug("LoadDailyLoadAndSpam: Returns");
			}
		}
		
		private void LoadDailySCL()
		{
			log.Debug("LoadDailySCL()");
			try
			{
				// Groups rows by calendar date, one DailySCL per date, so several SCL rows for the
				// same day fill different buckets of one object.
				Dictionary<DateTime, DailySCL> sclMap = new Dictionary<DateTime, DailySCL>();

				log.DebugFormat("Invoking stored procedure {0}", GSDDailySCLProc);
				
				DBCommand comm = new DBCommand(GSDDailySCLProc, this.connection, this.transaction);
		
				comm.CommandTimeout = this.commandTimeout;
				
				comm.CommandType = CommandType.StoredProcedure;

				comm.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));

				comm.Parameters.Add(new DBParameter("@DateOffset", DbType.Double, 4, GetTimeOffset()));

				log.Debug("Executing reader.");
				
				using (IDataReader r = comm.ExecuteReader())
				{
					// read all records.
					while (r.Read())
					{
						int year = Convert.ToInt32(r["Year"]);
						int month = Convert.ToInt32(r["Month"]);
						int day = Convert.ToInt32(r["Day"]);
						DateTime date = new DateTime(year, month, day);
						int sclNew = Convert.ToInt32(r["SCLNew"]);
						int sclIndex = GetSCLIndex(sclNew);
						
                        // The first row for a date creates its DailySCL with all thirteen buckets
                        // at zero.
                        if (!sclMap.ContainsKey(date))
                        {                        
                            sclMap.Add(date, new DailySCL(date));                       
                        }
                        int emailCount = Convert.ToInt32(r["EmailCount"]);
						// The count is added rather than assigned, so two rows whose SCL values
						// share a bucket, such as -2 and -3, sum their counts.
						sclMap[date].SCL[sclIndex] += emailCount;
						log.DebugFormat("date={0}, SCL={1}, Count={2}", date, sclNew, emailCount);
					}
	
			        // The array follows the dictionary's enumeration order, which Dictionary does
			        // not guarantee to be by date; with no rows the result is an empty array.
			        _DailySCL = new List<DailySCL>(sclMap.Values).ToArray();
				}
			}
			finally
			{
				log.Debug("LoadDailySCL: Returns");
			}
		}
	
		/// <summary>
		/// Maps an SCL value to bucket 0 to 12: -2 or below goes to 0, -1 to 1, 0 through 9 to SCL
		/// + 2, and above 9 to 12. For example, SCL 3 gives index 5.
		/// </summary>
		private static int GetSCLIndex(int SCL)
		{
			int SCLIndex;
			if (SCL <= -2)
			{
				SCLIndex = 0;
			}
			else if (SCL == -1)
			{
				SCLIndex = 1;
			}
			else if (SCL > 9)
			{
				SCLIndex = 12;
			}
			else
			{
				SCLIndex = SCL + 2;
			}
			return SCLIndex;
		}
	
		private void LoadDayOfWeekLoadAndSpam()
		{
			log.Debug("LoadDayOfWeekLoadAndSpam()");
			try
			{
				log.DebugFormat("Invoking stored procedure {0}", GSDDayOfWeekProc);
				
				DBCommand comm = new DBCommand(GSDDayOfWeekProc, this.connection, this.transaction);

				comm.CommandTimeout = this.commandTimeout;
				
				comm.CommandType = CommandType.StoredProcedure;

				comm.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
				
				comm.Parameters.Add(new DBParameter("@DateOffset", DbType.Double, 4, GetTimeOffset()));

				log.Debug("Executing reader.");
				
				using (IDataReader r = comm.ExecuteReader())
				{
					// read all records.
					while (r.Read())
					{			
						int dayOfWeek = Convert.ToInt32(r["DayOfWeek"]);
						// Rows outside 1 to 7 are skipped; inside that range the value minus one
						// is the slot, so 3 goes to index 2. A repeated day overwrites earlier
						// counts instead of adding to them.
						if (dayOfWeek >= 1 && dayOfWeek <= 7)
						{
							if (!Convert.IsDBNull(r["EmailCount"]))
							{
								_DayOfWeekLoad[dayOfWeek - 1]._Emails = Convert.ToInt32(r["EmailCount"]);
							}
							if (!Convert.IsDBNull(r["SpamCount"]))
							{
								_DayOfWeekLoad[dayOfWeek - 1]._Spam = Convert.ToInt32(r["SpamCount"]);
							}
							log.DebugFormat("dow={0},EmailCount={1},SpamCount={2}", dayOfWeek, _DayOfWeekLoad[dayOfWeek - 1]._Emails, _DayOfWeekLoad[dayOfWeek - 1]._Spam);
						}
					}
				}
			}
			finally
			{
				log.Debug("LoadDayOfWeekLoadAndSpam: Returns");
			}
		}
	
		private void LoadHourOfDayLoadAndSpam()
		{
			log.Debug("LoadHourOfDayLoadAndSpam()");
			try
			{
				log.DebugFormat("Invoking stored procedure {0}", GSDHourProc);
				
				DBCommand comm = new DBCommand(GSDHourProc, this.connection, this.transaction);
		
				comm.CommandTimeout = this.commandTimeout;
				
				comm.CommandType = CommandType.StoredProcedure;
		
				comm.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));
				
				comm.Parameters.Add(new DBParameter("@DateOffset", DbType.Double, 4, GetTimeOffset()));

				log.Debug("Executing reader.");
				
				using (IDataReader r = comm.ExecuteReader())
				{
					// read all records.
					while (r.Read())
					{							
						int hour = Convert.ToInt32(r["Hour"]);
						// Hours outside 0 to 23 are skipped, and a repeated hour overwrites the
						// earlier counts for that slot.
						if (hour >= 0 && hour <= 23)
						{
							if (!Convert.IsDBNull(r["EmailCount"]))
							{
								_HourOfDayLoad[hour]._Emails = Convert.ToInt32(r["EmailCount"]);
							}
							if (!Convert.IsDBNull(r["SpamCount"]))
							{
								_HourOfDayLoad[hour]._Spam = Convert.ToInt32(r["SpamCount"]);
							}
							log.DebugFormat("hr={0},EmailCount={1},SpamCount={2}", hour, _HourOfDayLoad[hour]._Emails, _HourOfDayLoad[hour]._Spam);
						}
					}
				}
			}
			finally
			{
				log.Debug("LoadHourOfDayLoadAndSpam: Returns");
			}
		}

		private void GetLastFiveHours()
		{
			log.Debug("GetLastFiveHours()");
			try
			{
				log.DebugFormat("Invoking stored procedure {0}", GSDLastHoursProc);
				
				DBCommand comm = new DBCommand(GSDLastHoursProc, this.connection, this.transaction);
		
				comm.CommandTimeout = this.commandTimeout;
				
				comm.CommandType = CommandType.StoredProcedure;
		
				comm.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, UserID));

				// need to use UTC database server time, because 0 is the time of the UTC database server!
				// to avoid difference between the two login calls, use a rounded UTC
				// get the key rounding down to milliseconds
				DateTime utcTime = DateTime.FromFileTimeUtc(DateTime.UtcNow.ToFileTime() / 10000 * 10000);
				// The divide-and-multiply by 10000 above truncates the 100-nanosecond file-time
				// ticks to whole milliseconds, so 1234567 ticks becomes 1230000; that truncated
				// UTC value is sent here.
				DBParameter p = new DBParameter("@UtcTime", DbType.DateTime, 4, utcTime);
				p.Scale = 3;	// important: if we pass a parameter of scale 7 there will be a loss of milliseconds
								// which are needed to get the same rounded utc time in the database during two different user logins!!!
				comm.Parameters.Add(p);
				
				// This is read after utcTime and before the query runs, so it trails utcTime only
				// by the time spent building the parameter.
				_LocalTime = DateTime.Now;

				log.Debug("Executing reader.");
				
				using (IDataReader r = comm.ExecuteReader())
				{
					// read all records.
					while (r.Read())
					{							
						int minute = Convert.ToInt32(r["Minute"]);
						// Only minutes 0 to 299 are kept; others are skipped, and a repeated
						// minute overwrites the earlier counts.
						if (minute >= 0 && minute < 300)
						{
							if (!Convert.IsDBNull(r["EmailCount"]))
							{
								_LastFiveHours[minute]._Emails = Convert.ToInt32(r["EmailCount"]);
							}
							if (!Convert.IsDBNull(r["SpamCount"]))
							{
								_LastFiveHours[minute]._Spam = Convert.ToInt32(r["SpamCount"]);
							}
							log.DebugFormat("minute={0},EmailCount={1},SpamCount={2}", minute, _LastFiveHours[minute]._Emails, _LastFiveHours[minute]._Spam);
						}
					}
				}
			}
			finally
			{
				log.Debug("GetLastFiveHours: Returns");
			}
		}
		
	}
}
