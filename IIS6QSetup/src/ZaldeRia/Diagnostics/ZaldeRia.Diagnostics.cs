using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.IO;

namespace ZaldeRia.Diagnostics
{
	/// <summary>
	/// A Logger
	/// </summary>
	public class LogHelper
	{
		/// <summary>
		/// The target log path, or null while logging is unconfigured. Every write goes to this
		/// path, and rotation moves the full file away from it.
		/// </summary>
		private string m_logFile;
		private string m_NewFileErr;
		private int    m_iFailCnt;
		private bool   m_bOn;

		/// <summary>
		/// This line is written at the very start of a log once it holds a warning or worse. On the
		/// next start it is recognised there and marks the file as critical.
		/// </summary>
		private const string WDEV_CRITICAL_SIG = "Critical Log Entries";
		private const string WDEV_DIAG_DIR = "diagnostics";
		/// <summary>
		/// The default limit is 20,971,520 bytes. A critical file gets its previous length plus
		/// 1,048,576 bytes, but never more than this default.
		/// </summary>
		private const long WDEV_DEF_LOGSIZE = (20 * 1024 * 1024);
		private const long WDEV_CRI_LOGSIZE = (1024 * 1024);

		private long m_CriSz;
		private long m_MaxSz = WDEV_DEF_LOGSIZE;
		private object m_fileLock = new object();

		/// <summary>
		/// Constructors 
		/// </summary>
		public LogHelper()
		{
		}

		/// <summary>
		/// Constructors 
		/// </summary>
		/// <param name="spath">File path to where the diagnostics will be written</param>
		/// <param name="bMod">True if path needs to be modified</param>
		/// <param name="bEnabled">True if recording needs to be enabled</param>
		public LogHelper(string spath, bool bMod, bool bEnabled)
		{
			// bEnabled is applied only when Init succeeds. With a null or empty path, logging
			// stays off whatever is passed.
			if (Init(spath,bMod))
			{
				m_bOn = bEnabled;
			}
		}

		/// <summary>
		/// Initializes the object and verifies the input path
		/// </summary>
		/// <param name="spath">The absolute path to log data</param>
		/// <param name="bMod">True to use 'diagnostics' folder and change extension to'.log'</param>
		/// <returns>True on success, False on error</returns>
		public bool Init(string spath, bool bMod)
		{
			m_logFile = null;
			m_bOn = false;
            if (spath == null || spath.Length == 0)
			{
				return false;
			}

			// Example: "C:\App\setup.exe" becomes "C:\App\diagnostics\setup.log" if that folder
			// exists, and "C:\App\setup.log" otherwise. Only a three-letter extension is replaced,
			// so "a.json" becomes "a.json.log".
			if (bMod)
			{
				//  Look for a 'diagnostics' folder to log to... assume parent folder does exist
				//  If none exists, place output file in the same folder as the input path
				string sPath = Path.GetDirectoryName(spath)+"\\"+WDEV_DIAG_DIR;
				if (Directory.Exists(sPath))
				{
					spath = sPath+"\\"+Path.GetFileName(spath);
				}
				//  Any extension other than '.log' will be replaced with it
				if (spath.Length > 4 && spath[spath.Length - 4] == '.')
				{
					//  Remove the '.XXX' extension and add the '.log' extension
					m_logFile = spath.Remove(spath.Length - 3) + "log";
				}
				else
				{
					//  No extension and no '.', simply add the '.log'
					m_logFile = spath + ".log";
				}
			}
			else
			{
				m_logFile = spath;
			}

			//  Open the file and check for critical signature[optimize long files with critical entries]
			InitCriticalState();

			// Logging is turned on even when the critical-state check failed; that failure leaves
			// the file treated as non-critical.
			m_bOn = true;
			return true;
		}

		/// <summary>
		/// Parses to see if file is a previous CRITICAL file,
		/// and updates m_CriSz with the critical size found.
		/// </summary>
		/// <returns>Always False, the file is not moved</returns>
		private bool InitCriticalState()
		{
			bool bFileMoved = false;
			string sLine = null;

			//  Reset the critical file size, so it can be recalculated
			m_CriSz = 0;
			try
			{
				//  If no log yet, then nothing to check
				if (!File.Exists(m_logFile))
				{
					return false;
				}
				//  Do a simple check to see if this is an old CRITICAL log file
				using (StreamReader stream = File.OpenText(m_logFile))
				{
					// Only the first line is read, so the signature counts only when it is at byte
					// zero.
					sLine = stream.ReadLine();
					stream.Close();
				}

				//
				//  If this is a critical log, just decide which size limit to use
				//
				if (sLine.StartsWith(WDEV_CRITICAL_SIG,StringComparison.CurrentCultureIgnoreCase))
				{
					// Example: a 300,000-byte critical file gives a limit of 300,000 + 1,048,576 =
					// 1,348,576 bytes, capped at m_MaxSz.
					FileInfo F = new FileInfo(m_logFile);
					//  Take the length of the previous CRITICAL file and add a bit more space to it
					m_CriSz = F.Length + WDEV_CRI_LOGSIZE;
					if (m_CriSz > m_MaxSz)
					{
						m_CriSz = m_MaxSz;
					}
				}
			}
			catch(Exception e)
			{
				//  Something did not work right -- note the error
				System.Diagnostics.Debug.WriteLine(e.Message);
			}
			// Always false; nothing in this method moves the file.
			return bFileMoved;
		}

		/// <summary>
		/// Poperty:  Whether logging is currently on or not
		/// True if logging is on, False if logging is off
		/// </summary>
		public bool Enable
		{
			get { return m_bOn; }
			set { m_bOn=value; }
		}

		/// <summary>
		/// To write data to log file
		/// </summary>
		/// <param name="type">LogType type</param>
		/// <param name="sReport">The text to add to this entry</param>
		public void LogMessage(LogType type, string sReport)
		{
			//  If Enabled and have a file to write to, do it
			if (m_logFile != null && m_bOn)
			{
				//  Keep track of the size limit of this file to see
				//  if we need to start a new one
				long fileLen = 0;
				bool bNew = false;
				// The prefix is day-month-year, then time with milliseconds, then the process id
				// and the managed thread id as 8-digit hex.
				DateTime DT = DateTime.Now;

				//  Format the front end of the log
				string seq =
					String.Format("{0:00}-{1:00}-{2:0000},{3:00}:{4:00}:{5:00},{6:000},{7:X8},{8:X8},",
						DT.Day,DT.Month,DT.Year,DT.Hour,DT.Minute,DT.Second,DT.Millisecond,
						Process.GetCurrentProcess().Id,
						Thread.CurrentThread.ManagedThreadId
						);
				// This serialises writers within this instance only; other processes or instances
				// on the same file are not excluded.
				lock(m_fileLock)
				{
					//  This is a recoverable chunk of code, if we fail for
					//  some strange reason
					try
					{
						//  If we don't have a log file, create it
						if (!File.Exists(m_logFile))
						{
							//  Create an empty file so we can keep track of it
							File.CreateText(m_logFile).Close();
						}
						using (StreamWriter sw= File.AppendText(m_logFile))
						{
							//  If we had an error starting a new file, write it
							if (m_NewFileErr != null)
							{
								// A rotation error saved by StartNewFile is written once, ahead of
								// the next entry, and then cleared.
								sw.Write(seq);
								sw.WriteLine(LogTyp(LogType.WDEV_WRN)+"\"EXCEPTION in StartNewFile(): "+m_NewFileErr+"\"");
								m_NewFileErr = null;
							}

							//  Write the actual log message
							sw.Write(seq);
							sw.WriteLine("\""+LogTyp(type)+sReport+"\"");
							// After appending, the stream position is the file length, and that is
							// what gets compared against the limit.
							fileLen = sw.BaseStream.Position;

							//  See if we've reached the physical size limit
							if (fileLen >= SizeLimit())
							{
								// The marker line is written after the limit is crossed, so a
								// rotated file may run past the limit by two lines.
								bNew = true;
								//  This just states that this event is due to max limit reached
								sw.Write(seq);
								sw.WriteLine(LogTyp(LogType.WDEV_INF)+"\"-----File Size Limit Reached-----\"");
							}

							//  Flush the output log to be safe
							sw.Flush();
							sw.Close();
						}

						//
						//  If this is the first serious error, mark the log file as CRITICAL
						//  and apply the critical file limit.
						//
						//  If we didn't have a critical file before, make one now
						if (m_CriSz == 0 && type <= LogType.WDEV_WRN)
						{
							//  Open the file exclusively and write the signature at its start
							byte[] body = File.ReadAllBytes(m_logFile);
							using (FileStream fs = File.Open(m_logFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
							{
								// The signature is inserted in front of the existing content.
								ASCIIEncoding enc = new ASCIIEncoding();
								fs.Write(enc.GetBytes(WDEV_CRITICAL_SIG+"\r\n"), 0, WDEV_CRITICAL_SIG.Length+2);
								fs.Write(body, 0, body.Length);
								fs.Flush();
								fs.Close();
							}

							// Example: at fileLen 4,000 the critical limit becomes 4,000 +
							// 1,048,576, unless m_MaxSz is smaller.
							if (fileLen > 0)
							{
								m_CriSz = (m_MaxSz<(fileLen+WDEV_CRI_LOGSIZE))?m_MaxSz:fileLen+WDEV_CRI_LOGSIZE;
							}
							else
							{
								m_CriSz = WDEV_CRI_LOGSIZE;
							}
						}

						//  Move the current log out of the way
						if (bNew)
						{
							// Rotation happens after the write, so the entry that triggered it
							// stays in the old file. An exception from StartNewFile falls into the
							// catch below and counts as a failure.
							StartNewFile();
						}

						//  This was a success, reset the failure count
						m_iFailCnt = 0;
					}
					catch(Exception e)
					{
						//  Store anyw exception that may occur 
						//   trace information ignored
						System.Diagnostics.Debug.WriteLine(e.Message);

						//  Only try to record error 50 times, then quit writting
						m_iFailCnt++;
						// After 51 consecutive failed writes logging switches off; any successful
						// write resets the count.
						if (m_iFailCnt > 50)
						{
							m_bOn=false;
						}
					}
				}
			}
		}

		/// <summary>
		/// The size limit that currently applies to the log file
		/// </summary>
		/// <returns></returns>
		private long SizeLimit()
		{
			// Zero means no warning or worse has been logged yet, so the default limit applies.
			if (m_CriSz <= 0)
			{
				return m_MaxSz;
			}
			else
			{
				return m_CriSz;
			}
		}

		// Decode log type to a string
		private string LogTyp(LogType type)
		{
            // Values not listed below are tagged as INF.
            string ltyp = "INF: ";

            LogType msgType = type;
            switch (msgType)
            {
                case LogType.WDEV_CRI:
                    ltyp = "CRI: ";
                    break;
                case LogType.WDEV_ERR:
                    ltyp = "ERR: ";
                    break;
                case LogType.WDEV_WRN:
                    ltyp = "WRN: ";
                    break;
                case LogType.WDEV_INF:
                    ltyp = "INF: ";
                    break;
            }

			return ltyp;
		}

		/// <summary>
		/// Starting also file management - i.e.: do not exceed file size limit
		/// to avoid reaching the limit... move the file if needed
		/// </summary>
		private void StartNewFile()
		{
			long iFileIncrement = 0;
			string sFile = null;
			//  No point in manipulating a non-existent log file
			if (m_logFile == null || !m_bOn)
			{
				return;
			}

			//  No errors on creating a new file, yet
			m_NewFileErr = null;
            //  This recovering chunk must find a new name and move the current log to it.
			try
			{
				//  Keep a critical file under a new unused '_errN.log' name
				if (m_CriSz > 0)
				{
					// Tries "_err1", then "_err2", and so on, until a name is free, e.g.
					// "setup.log_err1.log". Critical logs are therefore never overwritten.
					do
					{
						++iFileIncrement;
						sFile = m_logFile+"_err"+iFileIncrement.ToString()+".log";
					}
					while(File.Exists(sFile));
				}
				else
				{
					//  Use the '_old.log', overwriting the last one
					sFile = m_logFile+"_old.log";
					// A non-critical rollover keeps only one previous file.
					if (File.Exists(sFile))
					{
						File.Delete(sFile);
					}
				}

				//  Move the file using 'Move()' instead of 'Copy()+Delete()' in the event
				//  something during the copy creates an error, we'll try again later.
				File.Move(m_logFile,sFile);
				// The file started after rotation is non-critical until the next warning or worse.
				m_CriSz = 0;
			}
			catch(Exception e)
			{
				// A failed rotation counts 10 toward the disable threshold. Its message is kept so
				// that LogMessage records it in the next entry.
				m_iFailCnt += 10;
				m_NewFileErr = e.Message;
                throw e;
			}
		}
	}
}
