/*
 * Loads one user's DSD report data by running eight stored procedures, each passed the user ID,
 * and copying their rows into public lists of Keyword, DataCount and LastEmail objects. The
 * constructor only stores the user, connection string and timeout, so nothing is read until
 * LoadDSD is called. LoadDSD opens a connection and a transaction and keeps them in fields that
 * every private loader reads, so the loaders can only run inside it. The lists are filled by
 * appending and are never cleared, so a second LoadDSD call adds a second copy of every row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using log4net;

namespace GarbeLix.Data.Report.DSD {

	/// <summary>
	/// Represents the DSD section of the report.
	/// </summary>
	public class DSD {

		/// <summary>
		/// Stored procedure call for DSD keywords.
		/// </summary>
		private static readonly string DSDKeywordsProc = "dbo._DSDKeywords";

		/// <summary>
		/// Stored procedure call for top recipients data.
		/// </summary>
		private static readonly string DSDTopRecipientsProc = "dbo._DSDTopRecipients";

		/// <summary>
		/// Stored procedure call for top spam recipients data.
		/// </summary>
		private static readonly string DSDTopSpammedRecipientsProc = "dbo._DSDTopSpammedRecipients";

		/// <summary>
		/// Stored procedure call for delivered email source ips data.
		/// </summary>
		private static readonly string DSDEmailSourceIPProc = "dbo._DSDEmailSourceIP";

		/// <summary>
		/// Stored procedure call for spam source ip data.
		/// </summary>
		private static readonly string DSDSpamSourceIPProc = "dbo._DSDSpamSourceIP";

		/// <summary>
		/// Stored procedure call for DSD top senders data.
		/// </summary>
		private static readonly string DSDTopSendersProc = "dbo._DSDTopSenders";

		/// <summary>
		/// Stored procedure call for DSD top spam senders data.
		/// </summary>
		private static readonly string DSDTopSpamSendersProc = "dbo._DSDTopSpamSenders";

		/// <summary>
		/// Stored procedure call for DSD last emails data.
		/// </summary>
		private static readonly string DSDLastEmailsProc = "dbo._DSDLastEmails";

		/// <summary>
		/// This logger is shared by all instances. Methods log entry and return at debug level, and
		/// each loaded row is logged through its ToString.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(DSD));

		private int UserID;

		/// <summary>
		/// Filled by LoadKeywordPerformance. The getter returns the live list, so callers see and
		/// can change the same instance the loader appends to.
		/// </summary>
		private List<Keyword> _KeywordPerformance = new List<Keyword>();

		public List<Keyword> KeywordPerformance { get { return _KeywordPerformance; } }

		/// <summary>
		/// Each of the six DataCount lists pairs a text value with a count. The text is a recipient
		/// address, an IP or a sender, depending on which loader fills the list.
		/// </summary>
		private List<DataCount> _RecipientEmails = new List<DataCount>();

		public List<DataCount> RecipientEmails { get { return _RecipientEmails; } }

		private List<DataCount> _RecipientSpam = new List<DataCount>();

		public List<DataCount> RecipientSpam { get { return _RecipientSpam; } }

		private List<DataCount> _EmailSourceIP = new List<DataCount>();

		public List<DataCount> EmailSourceIP { get { return _EmailSourceIP; } }

		private List<DataCount> _SpamSourceIP = new List<DataCount>();

		public List<DataCount> SpamSourceIP { get { return _SpamSourceIP; } }

		private List<DataCount> _TopSenders = new List<DataCount>();

		public List<DataCount> TopSenders { get { return _TopSenders; } }

		private List<DataCount> _TopSpamSenders = new List<DataCount>();

		public List<DataCount> TopSpamSenders { get { return _TopSpamSenders; } }

		/// <summary>
		/// Filled by LoadLastEmails, one LastEmail per returned row.
		/// </summary>
		private List<LastEmail> _LastEmails = new List<LastEmail>();

		public List<LastEmail> LastEmails { get { return _LastEmails; } }

		/// <summary>
		/// Used only to build the DBConnection at the start of LoadDSD.
		/// </summary>
		private string connectionString;

		/// <summary>
		/// Assigned and disposed by LoadDSD's using block. After LoadDSD returns, the field still
		/// refers to the disposed connection.
		/// </summary>
		private DBConnection connection;

		/// <summary>
		/// Begun in LoadDSD and passed to every DBCommand, so all eight procedures run inside the
		/// same transaction.
		/// </summary>
		private IDbTransaction transaction;

		private int commandTimeout;

		/// <summary>
		/// Initializes the DSD section.
		/// </summary>
		/// <param name="UserID">The users ID to query data for.</param>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="commandTimeout">The command timeout.</param>
		internal DSD(int UserID, string connectionString, int commandTimeout) {
			// The connection string is kept out of the debug log, and only the user ID and timeout
			// are written.
			log.DebugFormat("DSD(UserID={0},connectionString=<hidden>,commandTimeout={1})", UserID, commandTimeout);
			this.UserID = UserID;
			this.connectionString = connectionString;
			this.commandTimeout = commandTimeout;
		}

		/// <summary>
		/// Load the DSD data.
		/// </summary>
		internal void LoadDSD() {
			log.Debug("LoadDSD()");
			try {
				// Open connection and begin transaction.
				using (connection = new DBConnection(connectionString)) {
					log.Debug("Opening connection.");
					connection.Open();
					log.Debug("Beginning transaction.");
					// This must follow Open. The transaction is kept in a field because each
					// loader builds its command with it.
					transaction = connection.BeginTransaction();
					try {
						// Load DSD data.
						LoadKeywordPerformance();
						LoadTopRecipients();
						LoadTopSpammedRecipients();
						LoadEmailSourceIP();
						LoadSpamSourceIP();
						LoadTopSenders();
						LoadTopSpamSenders();
						LoadLastEmails();

						// Commit changes.
						log.Debug("Committing transaction.");
						// This is reached only when all eight loaders finish without an exception.
						transaction.Commit();
					} catch {
						// Rollback changes.
						log.Debug("Rolling back transaction.");
						// An exception from any loader or from Commit leads here. Using "throw;"
						// rethrows it with its stack trace intact. If Rollback itself throws, that
						// new exception replaces the original one.
						transaction.Rollback();
						throw;
					}
				}
			} finally {
				// This runs on both success and failure, so the return is logged even while an
				// exception propagates.
				log.Debug("LoadDSD: Returns");
			}
		}

		/// <summary>
		/// Loads keywords performance.
		/// </summary>
		private void LoadKeywordPerformance() {
			log.Debug("LoadKeywordsPerformance()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDKeywordsProc);
				// The command is bound to the shared connection and transaction, so this method
				// works only while LoadDSD holds them open.
				DBCommand DSDKeywords = new DBCommand(DSDKeywordsProc, connection, transaction);
				DSDKeywords.CommandType = CommandType.StoredProcedure;
				DSDKeywords.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDKeywords.ExecuteReader()) {
					while (reader.Read()) {
						string sHdrName = null;
						string sExpression = null;
						// Unlike the other count loaders, the count starts as null here, so a NULL
						// MatchTot yields a Keyword whose Count is null rather than 0.
						int? iMatchCount = null;
						if (!Convert.IsDBNull(reader["HdrName"])) {
							sHdrName = reader["HdrName"].ToString();
						}
						if (!Convert.IsDBNull(reader["Expression"])) {
							sExpression = reader["Expression"].ToString();
						}
						if (!Convert.IsDBNull(reader["MatchTot"])) {
							// Convert.ToInt32 throws OverflowException for values outside the
							// Int32 range, for example a bigint of 3000000000. That exception
							// reaches LoadDSD, which rolls back and rethrows.
							iMatchCount = Convert.ToInt32(reader["MatchTot"]);
						}
						Keyword key = new Keyword(sHdrName, sExpression, iMatchCount);
						log.Debug(key);
						// Rows are appended in reader order, so the list keeps whatever ordering
						// the procedure returns.
						_KeywordPerformance.Add(key);
					}
				}
			} finally {
				log.Debug("LoadKeywordsPerformance: Returns");
			}
		}

		/// <summary>
		/// Loads top recipients.
		/// </summary>
		private void LoadTopRecipients() {
			log.Debug("LoadTopRecipients()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDTopRecipientsProc);
				DBCommand DSDTopRecipients = new DBCommand(DSDTopRecipientsProc, connection, transaction);
				DSDTopRecipients.CommandType = CommandType.StoredProcedure;
				DSDTopRecipients.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDTopRecipients.ExecuteReader()) {
					while (reader.Read()) {
						string sRecipAddr = null;
						// The count starts at 0, so a NULL EmailTotal becomes 0 while a NULL
						// RecipAddr stays null. For example, a row of (NULL, NULL) gives a
						// DataCount with Data null and Count 0.
						int? iEmailCount = 0;
						if (!Convert.IsDBNull(reader["RecipAddr"])) {
							sRecipAddr = reader["RecipAddr"].ToString();
						}
						if (!Convert.IsDBNull(reader["EmailTotal"])) {
							// If EmailTotal arrives as a decimal, Convert.ToInt32 rounds to the
							// nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4.
							iEmailCount = Convert.ToInt32(reader["EmailTotal"]);
						}
						DataCount count = new DataCount(sRecipAddr, iEmailCount);
						log.Debug(count);
						_RecipientEmails.Add(count);
					}
				}
			} finally {
				log.Debug("LoadTopRecipients: Returns");
			}
		}

		/// <summary>
		/// Loads top spammed recipients.
		/// </summary>
		private void LoadTopSpammedRecipients() {
			log.Debug("LoadTopSpammedRecipients()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDTopSpammedRecipientsProc);
				// This reads the same RecipAddr and EmailTotal columns as LoadTopRecipients, but
				// from its own procedure, and the rows go to _RecipientSpam.
				DBCommand DSDTopSpammedRecipients = new DBCommand(DSDTopSpammedRecipientsProc, connection, transaction);
				DSDTopSpammedRecipients.CommandType = CommandType.StoredProcedure;
				DSDTopSpammedRecipients.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDTopSpammedRecipients.ExecuteReader()) {
					while (reader.Read()) {
						string sRecipAddr = null;
						// A NULL EmailTotal is stored as 0 here as well, not as null.
						int? iEmailCount = 0;
						if (!Convert.IsDBNull(reader["RecipAddr"])) {
							sRecipAddr = reader["RecipAddr"].ToString();
						}
						if (!Convert.IsDBNull(reader["EmailTotal"])) {
							iEmailCount = Convert.ToInt32(reader["EmailTotal"]);
						}
						DataCount count = new DataCount(sRecipAddr, iEmailCount);
						log.Debug(count);
						_RecipientSpam.Add(count);
					}
				}
			} finally {
				log.Debug("LoadTopSpammedRecipients: Returns");
			}
		}

		/// <summary>
		/// Loads email source ip.
		/// </summary>
		private void LoadEmailSourceIP() {
			log.Debug("LoadEmailSourceIP()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDEmailSourceIPProc);
				// The text column read here is IP rather than an address, and the rows go to
				// _EmailSourceIP.
				DBCommand DSDEmailSourceIP = new DBCommand(DSDEmailSourceIPProc, connection, transaction);
				DSDEmailSourceIP.CommandType = CommandType.StoredProcedure;
				DSDEmailSourceIP.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDEmailSourceIP.ExecuteReader()) {
					while (reader.Read()) {
						string sIP = null;
						int? iEmailCount = 0;
						if (!Convert.IsDBNull(reader["IP"])) {
							sIP = reader["IP"].ToString();
						}
						if (!Convert.IsDBNull(reader["EmailTotal"])) {
							iEmailCount = Convert.ToInt32(reader["EmailTotal"]);
						}
						DataCount count = new DataCount(sIP, iEmailCount);
						log.Debug(count);
						_EmailSourceIP.Add(count);
					}
				}
			} finally {
				log.Debug("LoadEmailSourceIP: Returns");
			}
		}

		/// <summary>
		/// Loads spam source ip.
		/// </summary>
		private void LoadSpamSourceIP() {
			log.Debug("LoadSpamSourceIP()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDSpamSourceIPProc);
				// This reads the same IP and EmailTotal columns as LoadEmailSourceIP, from a
				// different procedure, into _SpamSourceIP.
				DBCommand DSDSpamSourceIP = new DBCommand(DSDSpamSourceIPProc, connection, transaction);
				DSDSpamSourceIP.CommandType = CommandType.StoredProcedure;
				DSDSpamSourceIP.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDSpamSourceIP.ExecuteReader()) {
					while (reader.Read()) {
						string sIP = null;
						int? iEmailCount = 0;
						if (!Convert.IsDBNull(reader["IP"])) {
							sIP = reader["IP"].ToString();
						}
						if (!Convert.IsDBNull(reader["EmailTotal"])) {
							iEmailCount = Convert.ToInt32(reader["EmailTotal"]);
						}
						DataCount count = new DataCount(sIP, iEmailCount);
						log.Debug(count);
						_SpamSourceIP.Add(count);
					}
				}
			} finally {
				log.Debug("LoadSpamSourceIP: Returns");
			}
		}

		/// <summary>
		/// Loads top senders.
		/// </summary>
		private void LoadTopSenders() {
			log.Debug("LoadTopSenders()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDTopSendersProc);
				// The text column read here is Sender, and a NULL EmailTotal again becomes 0.
				DBCommand DSDTopSenders = new DBCommand(DSDTopSendersProc, connection, transaction);
				DSDTopSenders.CommandType = CommandType.StoredProcedure;
				DSDTopSenders.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDTopSenders.ExecuteReader()) {
					while (reader.Read()) {
						string sSender = null;
						int? iEmailCount = 0;
						if (!Convert.IsDBNull(reader["Sender"])) {
							sSender = reader["Sender"].ToString();
						}
						if (!Convert.IsDBNull(reader["EmailTotal"])) {
							iEmailCount = Convert.ToInt32(reader["EmailTotal"]);
						}
						DataCount count = new DataCount(sSender, iEmailCount);
						log.Debug(count);
						_TopSenders.Add(count);
					}
				}
			} finally {
				log.Debug("LoadTopSenders: Returns");
			}
		}

		/// <summary>
		/// Loads top spam senders.
		/// </summary>
		private void LoadTopSpamSenders() {
			log.Debug("LoadTopSpamSenders()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDTopSpamSendersProc);
				// This command runs DSDTopSpamSendersProc, and its rows fill _TopSpamSenders.
				DBCommand DSDTopSenders = new DBCommand(DSDTopSpamSendersProc, connection, transaction);
				DSDTopSenders.CommandType = CommandType.StoredProcedure;
				DSDTopSenders.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDTopSenders.ExecuteReader()) {
					while (reader.Read()) {
						string sSender = null;
						int? iEmailCount = 0;
						if (!Convert.IsDBNull(reader["Sender"])) {
							sSender = reader["Sender"].ToString();
						}
						if (!Convert.IsDBNull(reader["EmailTotal"])) {
							iEmailCount = Convert.ToInt32(reader["EmailTotal"]);
						}
						DataCount count = new DataCount(sSender, iEmailCount);
						log.Debug(count);
						_TopSpamSenders.Add(count);
					}
				}
			} finally {
				log.Debug("LoadTopSpamSenders: Returns");
			}
		}

		/// <summary>
		/// Loads last emails.
		/// </summary>
		private void LoadLastEmails() {
			log.Debug("LoadLastEmails()");
			try {
				log.DebugFormat("Invoking stored procedure {0}", DSDLastEmailsProc);
				DBCommand DSDLastEmails = new DBCommand(DSDLastEmailsProc, connection, transaction);
				DSDLastEmails.CommandType = CommandType.StoredProcedure;
				DSDLastEmails.Parameters.Add(new DBParameter("@UserID", DbType.Int32, 4, this.UserID));
				log.Debug("Executing data reader.");
				using (IDataReader reader = DSDLastEmails.ExecuteReader()) {
					while (reader.Read()) {
						// The new object starts with every field null. Each column is copied only
						// when it is not NULL, so a NULL column leaves the matching property null.
						LastEmail lastemail = new LastEmail();
						if (!Convert.IsDBNull(reader["JobTime"])) {
							// ToLocalTime converts using the machine's time zone and treats a
							// value whose Kind is Unspecified as UTC. For example, 12:00 read on a
							// UTC+2 machine becomes 14:00, while a value already of Kind Local is
							// left unchanged.
							lastemail._JobTime = Convert.ToDateTime(reader["JobTime"]).ToLocalTime();
						}
						if (!Convert.IsDBNull(reader["SCLNew"])) {
							// SCLNew stays null when the column is NULL, unlike the 0 default used
							// by the DataCount loaders.
							lastemail._SCLNew = Convert.ToInt32(reader["SCLNew"]);
						}
						if (!Convert.IsDBNull(reader["FromHdr"])) {
							lastemail._FromHdr = reader["FromHdr"].ToString();
						}
						if (!Convert.IsDBNull(reader["ToHdr"])) {
							lastemail._ToHdr = reader["ToHdr"].ToString();
						}
						if (!Convert.IsDBNull(reader["SubjectHdr"])) {
							lastemail._SubjectHdr = reader["SubjectHdr"].ToString();
						}
						if (!Convert.IsDBNull(reader["IP"])) {
							lastemail._IP = reader["IP"].ToString();
						}
						log.Debug(lastemail);
						_LastEmails.Add(lastemail);
					}
				}
			} finally {
				log.Debug("LoadLastEmails: Returns");
			}
		}
	}

	/// <summary>
	/// Keyword class.
	/// </summary>
	/// <threadsafety static="false" instance="false" />
	public class Keyword {
		/// <summary>
		/// Built by LoadKeywordPerformance from the HdrName, Expression and MatchTot columns. The
		/// fields are internal, so only the constructor or same-assembly code sets them.
		/// </summary>
		internal string _HdrName;
		internal string _Expression;
		internal int? _Count;

		public string HdrName { get { return _HdrName; } }
		public string Expression { get { return _Expression; } }
		public int? Count { get { return _Count; } }

		public Keyword(string hdrName, string expression, int? count) {
			_HdrName = hdrName;
			_Expression = expression;
			_Count = count;
		}

		/// <summary>
		/// This is the text LoadKeywordPerformance logs for each row. Null values print as empty
		/// text, for example "Count=".
		/// </summary>
		public override string ToString() {
			return String.Format("Keyword: HdrName={0}, Expression={1}, Count={2}", HdrName, Expression, Count);
		}
	}

	/// <summary>
	/// DataCount class.
	/// </summary>
	/// <threadsafety static="false" instance="false" />
	public class DataCount {
		/// <summary>
		/// Data holds a recipient address, an IP or a sender, depending on which DSD loader created
		/// it. Those loaders start the count at 0, so Count is not null for the objects they build.
		/// </summary>
		internal string _Data;
		internal int? _Count;

		public string Data { get { return _Data; } }
		public int? Count { get { return _Count; } }

		public DataCount(string data, int? count) {
			_Data = data;
			_Count = count;
		}
		/// <summary>
		/// This compact form is what the DSD loaders log for each DataCount row.
		/// </summary>
		public override string ToString() {
			return String.Format("DataCount: data={0},count={1}", Data, Count);
		}
	}

	/// <summary>
	/// LastEmail class.
	/// </summary>
	/// <threadsafety static="false" instance="false" />
	public class LastEmail {
		/// <summary>
		/// No constructor is declared, so the default one leaves every field null. LoadLastEmails
		/// assigns these internal fields directly, one per non-NULL column.
		/// </summary>
		internal DateTime? _JobTime;
		internal int? _SCLNew;
		internal string _FromHdr;
		internal string _ToHdr;
		internal string _SubjectHdr;
		internal string _IP;

		/// <summary>
		/// After LoadLastEmails, JobTime holds the value converted by ToLocalTime.
		/// </summary>
		public DateTime? JobTime { get { return _JobTime; } }
		public int? SCLNew { get { return _SCLNew; } }
		public string FromHdr { get { return _FromHdr; } }
		public string ToHdr { get { return _ToHdr; } }
		public string SubjectHdr { get { return _SubjectHdr; } }
		public string IP { get { return _IP; } }

		/// <summary>
		/// Used for the per-row debug log in LoadLastEmails. Null fields print as empty text
		/// between the commas.
		/// </summary>
		public override string ToString() {
			return String.Format("LastEmail: JobTime={0},SCLNew={1},FromHdr={2},ToHdr={3},SubjectHdr={4},IP={5}",
								 JobTime, SCLNew, FromHdr, ToHdr, SubjectHdr, IP);
		}
	}
}
