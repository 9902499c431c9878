/*
 * Appends timestamped, typed lines to one log file and moves the file aside when it grows too
 * large; files that contain errors get a smaller limit. Init chooses the file name and reads any
 * existing file's first line to see whether the file is already marked critical. LogMessage does
 * all writing under a per-instance lock: it appends the line, adds a signature line on the first
 * error and calls StartNewFile once SizeLimit is reached. After more than 50 consecutive failures,
 * logging turns itself off.
 */
#region Using directives
using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Threading;
#endregion

namespace ZaldeRia.Diagnostics
{
   /// <summary>
   /// Lower values are more severe. LogMessage treats CRI and ERR, the values up to 2, as entries
   /// that mark a file critical.
   /// </summary>
   public enum LogType { WDEV_CRI = 1, WDEV_ERR = 2, WDEV_WRN = 3, WDEV_INF = 4 };

   // Helper class for logging text messages
   public class LogHelper
   {
      public LogHelper()
      { }

      /// <summary>
      /// Init already turns logging on, so bEnabled false leaves the file chosen but silent. A
      /// failed Init leaves logging off.
      /// </summary>
      public LogHelper(String spath, bool bMod, bool bEnabled)
      {
         if (this.Init(spath, bMod))
            m_bOn = bEnabled;
      }

      // Start Logging
      // Params: 
      // spath - path & logname or log module path.
      //            if module path, assume log dir if \log subdir exists
      // bMod - if path is a module name, change extension to .log and  
      //         maybe log name to avoid logging to module
      public bool Init(String spath, bool bMod)
      {
         m_logFile = null;
         m_bOn = false;
         if (spath == null || spath.Length == 0)
            return false;

         if (bMod)
         {
            // For example, C:\App\IIS7QSetup.exe becomes C:\App\diagnostics\IIS7QSetup.exe when
            // that folder exists, and then C:\App\diagnostics\IIS7QSetup.log, because a dot fourth
            // from the end is treated as a three-letter extension. C:\App\tool becomes
            // C:\App\tool.log.
            String tpath = Path.GetDirectoryName(spath) + "\\" + WDEV_DIAG_DIR;
            if (Directory.Exists(tpath))
               spath = tpath + "\\" + Path.GetFileName(spath);
            if (spath.Length > 4 && spath[spath.Length - 4] == '.')
               m_logFile = spath.Remove(spath.Length - 3) + "log";
            else
               m_logFile = spath + ".log";
         }
         else
            m_logFile = spath;

         // Get sizes and check for critical log
         InitCriticalState();
         m_bOn = true;
         return true;
      }

      // Get log file size & if we are in a critical log state
      bool InitCriticalState()
      {
         bool nature = false;
         String fname = null;
         m_CriSz = 0;
         try
         {
            if (!File.Exists(m_logFile))
               return false;

            using (StreamReader sr = File.OpenText(m_logFile))
            {
               fname = sr.ReadLine();
            }

            // A reopened file marked critical gets a limit of its current length plus 1 MiB,
            // capped at 20 MiB; for example, 300,000 bytes gives 1,348,576. Any caught exception
            // leaves m_CriSz at 0.
            if (fname.StartsWith(WDEV_CRITICAL_SIG, StringComparison.CurrentCultureIgnoreCase))
            {
               // Critical state. assume max log expansion once here so app does not break.
               FileInfo info = new FileInfo(this.m_logFile);
               m_CriSz = info.Length + WDEV_CRI_LOGSIZE;
               if (m_CriSz > m_MaxSz)
                  m_CriSz = m_MaxSz;
            }
         }
         catch (Exception) { }
         return nature;
      }

      // Pause & restart logging
      public bool Enable
      {
         get
         {
            return m_bOn;
         }
         // Setting this to true has no effect after a failed Init, because LogMessage also
         // requires m_logFile.
         set
         {
            m_bOn = value;
         }
      }

      public void LogMessage(LogType type, String sReport)
      {
         if (m_logFile == null || !m_bOn)
            return;

         lock (m_fileLock)
         {
            try
            {
               long nsz = 0;
               bool bStartNewFile = false;

               DateTime dt = DateTime.Now;

               String Stmp;
               // The prefix is day-month-year, then the time with milliseconds, then the process
               // id and managed thread id as eight hex digits each.
               Stmp = String.Format("{0:00}-{1:00}-{2:0000},{3:00}:{4:00}:{5:00},{6:000},{7:X8},{8:X8},",
                  dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute, dt.Second, dt.Millisecond,
                  Process.GetCurrentProcess().Id, Thread.CurrentThread.ManagedThreadId);

               if (!File.Exists(m_logFile))
                  File.CreateText(this.m_logFile).Close();

               using (StreamWriter sw = File.AppendText(m_logFile))
               {
                  // An error saved by a failed StartNewFile is written once, ahead of the current
                  // line, and then cleared.
                  if (m_NewFileErr != null)
                  {
                     sw.Write(Stmp);
                     sw.WriteLine(LogTyp(LogType.WDEV_WRN) + "\"EXCEPTION in StartNewFile(): " + m_NewFileErr + "\"");
                     m_NewFileErr = null;
                  }

                  sw.Write(Stmp);
                  sw.WriteLine("\"" + LogTyp(type) + sReport + "\"");
                  nsz = sw.BaseStream.Position;
                  if (nsz >= SizeLimit())
                  {
                     bStartNewFile = true;
                     sw.Write(Stmp);
                     sw.WriteLine(LogTyp(LogType.WDEV_INF) + "\"-----File Size Limit Reached-----\"");
                  }
                  sw.Flush();
               }

               // FAIL CRITICAL LOG ENTRY STATE. Remember first few log entries are usually critical. 
               // if no critical entries, lets prepare 
               if (m_CriSz == 0 && type <= LogType.WDEV_ERR)
               {
                  // If Critical, enter signature block at top of file
                  byte[] body = File.ReadAllBytes(m_logFile);
                  // Rewrites the whole file with the signature first, so the marker is on line
                  // one, where InitCriticalState looks for it.
                  using (FileStream fs = File.Open(m_logFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                  {
                     ASCIIEncoding encoding = new ASCIIEncoding();
                     fs.Write(encoding.GetBytes(WDEV_CRITICAL_SIG + "\r\n"), 0, WDEV_CRITICAL_SIG.Length + 2);
                     fs.Write(body, 0, body.Length);
                     fs.Flush();
                  }
                  // The limit becomes the size before the signature plus 1 MiB, capped at 20 MiB;
                  // for example, nsz 5,000 gives 1,053,576. A nonzero m_CriSz stops later errors
                  // from adding the signature again.
                  if (nsz > 0)
                     m_CriSz = (m_MaxSz < nsz + WDEV_CRI_LOGSIZE) ? m_MaxSz : nsz + WDEV_CRI_LOGSIZE;
                  else
                     m_CriSz = WDEV_CRI_LOGSIZE;
               }

               if (bStartNewFile)
                  StartNewFile();

               // A success resets the count, so only consecutive failures reach the shutoff.
               m_iFailCnt = 0;
            }
            catch (Exception)
            {
               m_iFailCnt++;
               if (m_iFailCnt > 50)
                  m_bOn = false;
            }
         }
      }

      long SizeLimit()
      {
         if (m_CriSz <= 0)
            return m_MaxSz;
         else
            return m_CriSz;
      }

      string LogTyp(LogType type)
      {
         string str = "INF: ";
         switch (type)
         {
            case LogType.WDEV_CRI:
               str = "CRI: ";
               break;
            case LogType.WDEV_ERR:
               str = "ERR: ";
               break;
            case LogType.WDEV_WRN:
               str = "WRN: ";
               break;
            case LogType.WDEV_INF:
               str = "INF: ";
               break;
         }

         return (str);
      }

      void StartNewFile()
      {
         long idx = 0;
         string sName = null;

         if (m_logFile == null || !m_bOn)
            return;

         m_NewFileErr = null;
         try
         {
            // A critical file takes the first free name, such as IIS7QSetup.log_err1.log, while an
            // ordinary file replaces the single _old.log copy.
            if (m_CriSz > 0)
            {
               do
               {
                  idx++;
                  sName = m_logFile + "_err" + idx.ToString() + ".log";
               } while (File.Exists(sName));
            }
            else
            {
               sName = m_logFile + "_old.log";
               if (File.Exists(sName))
                  File.Delete(sName);
            }

            File.Move(m_logFile, sName);
            // The next LogMessage creates a fresh file, which uses the default limit.
            m_CriSz = 0;
         }
         catch (Exception e)
         {
            // With the rethrow, LogMessage's handler adds 1 more, so each failed rollover counts
            // as 11.
            this.m_iFailCnt += 10;
            this.m_NewFileErr = e.Message;
            throw;
         }
      }

      const String WDEV_CRITICAL_SIG = "Critical Log Entries";
      const String WDEV_DIAG_DIR = "diagnostics";
      const long WDEV_DEF_LOGSIZE = (20 * 1024 * 1024);
      const long WDEV_CRI_LOGSIZE = (1024 * 1024);

      String m_logFile;
      String m_NewFileErr;
      long m_MaxSz = WDEV_DEF_LOGSIZE;
      long m_CriSz;
      int m_iFailCnt;
      bool m_bOn;

      Object m_fileLock = new Object();
   }
}
