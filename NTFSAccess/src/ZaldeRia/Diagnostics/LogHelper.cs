/*
 * Appends timestamped, typed lines to a text log under a lock and moves the file aside when it
 * passes a size limit. Init derives the log path and checks whether an existing file begins with
 * the critical signature line. The first error or critical entry written to an unsigned file
 * prepends that signature and sets a tighter limit. Signed files are moved to numbered "_err"
 * copies that accumulate, while ordinary files replace a single "_old" copy. Logging failures are
 * swallowed, and once they repeat too often logging switches itself off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace ZaldeRia.Diagnostics
{
    public enum LogType
    {
        WDEV_CRI = 1,   // critical
        WDEV_ERR = 2,   // error
        WDEV_WRN = 3,   // warning
        WDEV_INF = 4    // information
    }
    public class LogHelper
    {
        private const string WDEV_CRITICAL_SIG = "Critical Log Entries";
        private const string WDEV_DIAG_DIR = "diagnostics";
        /// <summary>
        /// Normal size limit: 20 MiB.
        /// </summary>
        private const long WDEV_DEF_LOGSIZE = 20971520;
        /// <summary>
        /// Extra room allowed beyond the current size once a file becomes a critical file.
        /// </summary>
        private const long WDEV_CRI_LOGSIZE = (1024 * 1024);
        private string m_logFile;
        /// <summary>
        /// Message from the last failed move in StartNewFile; the next LogMessage writes it as a
        /// warning and clears it.
        /// </summary>
        private string m_NewFileErr;
        /// <summary>
        /// Consecutive failures; a successful write resets it to 0, and a failed move adds 10 at
        /// once.
        /// </summary>
        private int m_iFailCnt;
        private bool m_bOn;
        private long m_MaxSz = WDEV_DEF_LOGSIZE;
        /// <summary>
        /// 0 means the current file has no critical signature; otherwise it is that file's size
        /// limit, which SizeLimit prefers over m_MaxSz.
        /// </summary>
        private long m_CriSz;
        private object m_fileLock = new object();

        public LogHelper()
        {
        }

        /// <summary>
        /// bEnabled only takes effect when Init succeeds; otherwise Init has already left logging
        /// off.
        /// </summary>
        public LogHelper(string spath, bool bMod, bool bEnabled)
        {
            if (Init(spath, bMod))
                m_bOn = bEnabled;
        }

        /// <summary>
        /// Example with bMod: for "C:\App\Tool.exe", where "C:\App\diagnostics" exists, the path
        /// becomes "C:\App\diagnostics\Tool.exe". Its fourth-last character is '.', so the last
        /// three characters are replaced, giving "C:\App\diagnostics\Tool.log". A path without a
        /// three-letter extension gets ".log" appended instead.
        /// </summary>
        public bool Init(string spath, bool bMod)
        {
            m_logFile = null;
            m_bOn = false;
            if (spath == null || spath.Length == 0)
                return false;
            if (bMod)
            {
                // if the diagnostics directory exists use it for diagnostic info
                string sdiag = Path.GetDirectoryName(spath) + @"\" + WDEV_DIAG_DIR;
                if (Directory.Exists(sdiag))
                {
                    spath = sdiag + @"\" + Path.GetFileName(spath);
                }
                // build up the diagnostics log file name
                if (spath.Length > 4 && spath[spath.Length - 4] == '.')
                    m_logFile = spath.Remove(spath.Length - 3) + "log";
                else
                    m_logFile = spath + ".log";
            }
            else
            {
                // use the given path for the log file
                m_logFile = spath;
            }
            InitCriticalState();
            m_bOn = true;
            return true;
        }

        /// <summary>
        /// Example: an existing signed file of 5 MiB gets a 6 MiB limit, never more than m_MaxSz.
        /// An empty file makes ReadLine return null, and the exception this causes is caught, so
        /// m_CriSz stays 0.
        /// </summary>
        private bool InitCriticalState()
        {
            bool bfrst = false;
            string line = null;
            m_CriSz = 0;
            try
            {
                if (!File.Exists(m_logFile))
                    return false;
                using (StreamReader sr = File.OpenText(m_logFile))
                {
                    line = sr.ReadLine();
                }
                if (line.StartsWith(WDEV_CRITICAL_SIG, StringComparison.CurrentCultureIgnoreCase))
                {
                    FileInfo fInfo = new FileInfo(m_logFile);
                    m_CriSz = fInfo.Length + WDEV_CRI_LOGSIZE;
                    if (m_CriSz > m_MaxSz)
                        m_CriSz = m_MaxSz;
                }
            }
            catch (Exception)
            {
            }
            return bfrst;
        }
        // this is here to allow the logging to be stopped and started after initialization
        public bool Enable
        {
            get
            {
                return m_bOn;
            }
            set
            {
                m_bOn = value;
            }
        }
        public void LogMessage(LogType type, string sReport)
        {
            if (m_logFile == null || m_bOn == false)
                return; // nothing to do here...
            lock (m_fileLock)
            {
                try
                {
                    long pos = 0;
                    bool bNew = false;
                    // standard time
                    DateTime dtStd = DateTime.Now;
                    // Each line starts with day-month-year, time with milliseconds, and the
                    // process and managed thread ids as 8-digit hex, all separated by commas.
                    string stm = String.Format("{0:00}-{1:00}-{2:0000},{3:00}:{4:00}:{5:00},{6:000}," +
                        "{7:X8},{8:X8},", dtStd.Day, dtStd.Month, dtStd.Year, dtStd.Hour, dtStd.Minute,
                        dtStd.Second, dtStd.Millisecond,
                        Process.GetCurrentProcess().Id, Thread.CurrentThread.ManagedThreadId);
                    if (!File.Exists(m_logFile))
                        File.CreateText(m_logFile).Close();
                    using (StreamWriter sw = File.AppendText(m_logFile))
                    {
                        if (m_NewFileErr != null)
                        {
                            sw.Write(stm);
                            sw.WriteLine(LogTyp(LogType.WDEV_WRN) + "\"EXCEPTION in StartNewFile(): " + m_NewFileErr + "\"");
                            m_NewFileErr = null;
                        }
                        sw.Write(stm);
                        sw.WriteLine("\"" + LogTyp(type) + sReport + "\"");
                        pos = sw.BaseStream.Position;
                        // When the limit is reached, a marker line is written, and the file is
                        // moved aside only after this writer has closed it.
                        if (pos >= this.SizeLimit())
                        {
                            bNew = true;
                            sw.Write(stm);
                            sw.WriteLine(this.LogTyp(LogType.WDEV_INF) + "\"-----File Size Limit Reached-----\"");
                        }
                        sw.Flush();
                    }
                    //
                    // create the special file for critical entries
                    //
                    if (m_CriSz == 0 && type <= LogType.WDEV_ERR)
                    {
                        // The first error or critical entry (types 1 and 2) in an unsigned file
                        // triggers this step. The whole file is read and rewritten in place, with
                        // the signature line first and the old content after it, and
                        // FileShare.None blocks other access while that happens.
                        byte[] old = File.ReadAllBytes(m_logFile);
                        using (FileStream fs = File.Open(m_logFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        {
                            System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding();
                            // The byte count equals the signature length plus CRLF, which holds
                            // because ASCII encodes one byte per character.
                            fs.Write(asen.GetBytes(WDEV_CRITICAL_SIG + "\r\n"), 0, WDEV_CRITICAL_SIG.Length + 2);
                            fs.Write(old, 0, old.Length);
                            fs.Flush();
                        }
                        if (pos > 0)
                            m_CriSz = m_MaxSz < (pos + WDEV_CRI_LOGSIZE) ? m_MaxSz : (pos + WDEV_CRI_LOGSIZE);
                        else
                            m_CriSz = WDEV_CRI_LOGSIZE;
                    }
                    // Runs after any signature rewrite, so a rotated critical file keeps its
                    // signature. StartNewFile rethrows on failure, which skips the reset below.
                    if (bNew == true)
                        StartNewFile();
                    m_iFailCnt = 0;
                }
                catch (Exception) // we don't want the logging to cause a problem...
                {
                    // After 51 consecutive failures, logging stays off until Enable is set to true
                    // again.
                    m_iFailCnt++;
                    if (m_iFailCnt > 50)
                        m_bOn = false;
                }
            }
        }

        private long SizeLimit()
        {
            if (m_CriSz > 0)
                return m_CriSz;
            return m_MaxSz;
        }
        private string LogTyp(LogType type)
        {
            string sret = "INF: ";
            switch (type)
            {
                case LogType.WDEV_CRI:
                    sret = "CRI: ";
                    break;
                case LogType.WDEV_ERR:
                    sret = "ERR: ";
                    break;
                case LogType.WDEV_WRN:
                    sret = "WRN: ";
                    break;
                case LogType.WDEV_INF:
                    sret = "INF: ";
                    break;
            }
            return sret;
        }
        /// <summary>
        /// A signed file moves to the first free "&lt;log&gt;_err1.log", "&lt;log&gt;_err2.log",
        /// and so on. An ordinary file replaces "&lt;log&gt;_old.log". m_CriSz returns to 0, so the
        /// next file is ordinary until another error is logged. A failed move adds 10 failures, and
        /// the catch in LogMessage then adds one more.
        /// </summary>
        private void StartNewFile()
        {
            long iter = 0;
            string sCopy = null;
            if (m_logFile == null || m_bOn == false)
                return;
            m_NewFileErr = null;
            try
            {
                if (m_CriSz > 0)
                {
                    do
                    {
                        iter++;
                        sCopy = m_logFile + "_err" + iter.ToString() + ".log";
                    }
                    while (File.Exists(sCopy));
                }
                else
                {
                    sCopy = m_logFile + "_old.log";
                    if (File.Exists(sCopy))
                        File.Delete(sCopy);
                }
                File.Move(m_logFile, sCopy);
                m_CriSz = 0;
            }
            catch (Exception ex)
            {
                m_iFailCnt += 10;
                m_NewFileErr = ex.Message;
                throw;
            }
        }
    }
}
