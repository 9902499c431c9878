/*
 * Appends timestamped, typed lines to one log file and rotates it once it reaches a size limit.
 * Init derives the file path; LogMessage writes each entry under a lock. When the first critical
 * or error entry arrives, a signature line is prepended to the file. The limit then shrinks to the
 * current size plus 1 MiB, so the file holding the error is kept apart soon. InitCriticalState
 * restores that shrunken limit from an existing signed file. StartNewFile renames the full file
 * and the next write creates a fresh one. Repeated failures switch logging off.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Diagnostics;
namespace ZaldeRia.Diagnostics
{
  public class LogHelper
  {
    //-------------------------------------------------------------
    private string m_logFile;
    /// <summary>
    /// Message of the last failed rename; it is written as a warning at the start of the next
    /// LogMessage call, then cleared.
    /// </summary>
    private string m_NewFileErr;
    /// <summary>
    /// Counts failures since the last successful write; above 50, logging turns itself off.
    /// </summary>
    private int m_iFailCnt;
    private bool m_bOn;
    /// <summary>
    /// Zero means the file has no critical signature and the 20 MiB default limit applies;
    /// otherwise it is the reduced limit for the signed file.
    /// </summary>
    private long m_CriSz;
    private const string WDEV_CRITICAL_SIG = "Critical Log Entries";
    private const string WDEV_DIAG_DIR     = "diagnostics";
    private const long WDEV_DEF_LOGSIZE    = (long)20 * 1024 * 1024;
    private const long WDEV_CRI_LOGSIZE    = (long)1 * 1024 * 1024;
    private long m_MaxSz = WDEV_DEF_LOGSIZE;
    private Object m_fileLock = new Object();

    //-------------------------------------------------------------
    public LogHelper() { }

    //-------------------------------------------------------------
    public LogHelper(string spath, bool bMod, bool bEnabled)
    {
      // Enable takes bEnabled only when Init succeeds; otherwise Init has already left logging
      // off.
      if (Init(spath, bMod))
      {
        m_bOn = bEnabled;
      }
    }

    //-------------------------------------------------------------
    public bool Init(string spath, bool bMod)
    {
      // Resetting first means a null or empty path leaves the helper inert: LogMessage returns at
      // once while m_logFile is null.
      m_logFile = null;
      m_bOn = false;
      if ((spath == null) || (spath.Length == 0))
      {
        return false;
      }

      // With bMod, the file is moved into a diagnostics subfolder when one exists, and a
      // three-letter extension is replaced by log. For example app\x.exe becomes
      // app\diagnostics\x.log, or app\x.log without the folder. A name without such an extension
      // gets .log appended.
      if (bMod)
      {
        // Check if the diagnostics directory exists
        string sDir = Path.GetDirectoryName(spath) + @"\" + WDEV_DIAG_DIR;
        if (Directory.Exists(sDir))
        {
          spath = sDir + @"\" + Path.GetFileName(spath);
        }

        if ((spath.Length > 4) && (spath[spath.Length - 4] == '.'))
        {
          m_logFile = spath.Remove(spath.Length - 3) + "log";
        }
        else
        {
          m_logFile = spath + ".log";
        }
      }
      else
      {
        m_logFile = spath;
      }

      // A file left from an earlier run may already carry the signature, so the reduced limit is
      // restored before any writing.
      InitCriticalState();
      m_bOn = true;
      return true;
    }
    //-------------------------------------------------------------
    private bool InitCriticalState()
    {
      bool bRes = false;
      string rep = null;
      m_CriSz = 0;
      try
      {
        if (File.Exists(m_logFile) == false)
        {
          return bRes;
        }
        using (StreamReader sr = File.OpenText(m_logFile))
        {
          rep = sr.ReadLine();                
        }
        if ((rep != null) && rep.StartsWith(WDEV_CRITICAL_SIG, StringComparison.CurrentCultureIgnoreCase))
        {
          FileInfo info = new FileInfo(m_logFile);
          // Example: an existing signed file of 300,000 bytes gets a limit of 300,000 + 1,048,576
          // = 1,348,576 bytes, capped at m_MaxSz.
          m_CriSz = info.Length + WDEV_CRI_LOGSIZE;
          if(m_CriSz > m_MaxSz)
          {
            m_CriSz = m_MaxSz;
          }
        }
      }
      catch (Exception)
      {
      }
      return bRes;
    }
    //-------------------------------------------------------------
    public bool Enable
    {
      get { return m_bOn; } 
      set { m_bOn = value;  }
    }
    //-------------------------------------------------------------
    public void LogMessage(LogType type, string sReport)
    {
      if ((m_logFile == null) || (m_bOn == false))
      {
        return;
      }
      lock (m_fileLock)
      {
        try
        {
          // Write Message to Log
          // -----------------------------------------------
          long nCurSize = 0;
          bool bNewFile = false;

          // Prepend to logmsg Date, Time, PID, TID
          DateTime now = DateTime.Now;
          // Prefix fields are day-month-year, time with milliseconds, then process id and managed
          // thread id as 8-digit hex, each followed by a comma.
          string logmsg = String.Format("{0:00}-{1:00}-{2:0000},{3:00}:{4:00}:{5:00},{6:000},{7:X8},{8:X8},", 
                                                              now.Day,now.Month,now.Year,  
                                                              now.Hour,now.Minute,now.Second,now.Millisecond,  
                                                              Process.GetCurrentProcess().Id,  
                                                              Thread.CurrentThread.ManagedThreadId);  

          if (File.Exists(m_logFile) == false)
          {
             File.CreateText(m_logFile).Close();
          }
          using (StreamWriter sw = File.AppendText(m_logFile))
          {            
            if(m_NewFileErr != null)
            {
              sw.Write(logmsg);
              sw.WriteLine(LogTyp(LogType.WDEV_WRN) + "\"" + "EXCEPTION in StartNewFile(): " + m_NewFileErr + "\"");
              m_NewFileErr = null;
            }            
            sw.Write(logmsg);
            sw.WriteLine("\"" + LogTyp(type) + sReport + "\"");
            // The stream position after appending equals the file size, which is compared with the
            // active limit.
            nCurSize = sw.BaseStream.Position;
            if(nCurSize >= SizeLimit())
            {
              bNewFile = true;
              sw.Write(logmsg);
              // The limit line is written before rotation, so it ends the old file.
              sw.WriteLine(LogTyp(LogType.WDEV_INF)+"\"-----File Size Limit Reached-----\"");
            }
            sw.Flush();     // push defered info to log file
          }

          // ensure critical log
          // ---------------------------------------------------------
          if((m_CriSz == 0) && (type <= LogType.WDEV_ERR))
          {
            // The signature is inserted in front of the file's content.
            byte[] body = File.ReadAllBytes(m_logFile);
            // The whole file is rewritten as signature line plus the body read before, so this
            // step briefly needs the file's full content in memory.
            using (FileStream fs = File.Open(m_logFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
              ASCIIEncoding aenc = new ASCIIEncoding();
              fs.Write(aenc.GetBytes(WDEV_CRITICAL_SIG+"\r\n"), 0, WDEV_CRITICAL_SIG.Length+2);
              fs.Write(body, 0, body.Length);
              fs.Flush();     // push defered info to log file
            }
            if (nCurSize > 0)
            {
              // The limit becomes the size measured before the signature was added plus 1 MiB,
              // capped at m_MaxSz.
              m_CriSz = (m_MaxSz < (nCurSize + WDEV_CRI_LOGSIZE))?m_MaxSz:(nCurSize+WDEV_CRI_LOGSIZE);
            }
            else
            {
              // If nothing was measured, 1 MiB is used.
              m_CriSz = WDEV_CRI_LOGSIZE;
            }
          }

          if(bNewFile)
          {
            // Rotation runs after the signature step, so a rename error skips the reset of
            // m_iFailCnt below.
            StartNewFile();
          }
          m_iFailCnt = 0;
        }
        catch (Exception)
        {
          // The 51st consecutive failure turns logging off until Enable is set again.
          if ((++m_iFailCnt) > 50)
          {
            m_bOn = false;
          }
        }
      }
    }
    //-------------------------------------------------------------
    // Help Functions
    //-------------------------------------------------------------
    private long SizeLimit()
    {
      // Zero or negative means no critical signature, so the default limit applies.
      if(m_CriSz <= 0)
        return m_MaxSz;
      else
        return m_CriSz;
    }
    //-------------------------------------------------------------
    private string LogTyp(LogType type)
    {
      // Any type not listed falls back to the INF prefix.
      string sTyp = "INF: ";
      switch (type)
      {
        case LogType.WDEV_CRI: sTyp = "CRI: "; break;
        case LogType.WDEV_ERR: sTyp = "ERR: "; break;
        case LogType.WDEV_WRN: sTyp = "WRN: "; break;
        case LogType.WDEV_INF: sTyp = "INF: "; break;
      }
      return sTyp;
    }
    //-------------------------------------------------------------
    //Starting new file
    private void StartNewFile()
    {
      long n = 0;
      string newName = null;
      if ((m_logFile == null) || (m_bOn == false))
      {
        return;
      }
      m_NewFileErr = null;
      try
      {
        // Generating name for old log file
        if (m_CriSz > 0)
        {
          //file name should be uniq
          do
          {
            n++;
            newName = m_logFile + "_err" + n.ToString() + ".log";
          } while (File.Exists(newName));
        }
        else
        {
          //this is actually file rotation
          newName = m_logFile + "_old.log";
          // Without errors there is a single rotation slot, and a previous _old.log is deleted
          // first.
          if (File.Exists(newName))
          {
            File.Delete(newName);
          }
        }    
        // Rename lastlogfile into new name
        File.Move(m_logFile, newName);
        // The next file starts unsigned and under the default limit until another critical or
        // error entry arrives.
        m_CriSz = 0;
      }
      catch (Exception e)
      {
        // A rename failure adds 10 to the fail count, and the rethrow adds one more in
        // LogMessage's catch. It also keeps the message so the next entry can report it.
        m_iFailCnt += 10;
        m_NewFileErr = e.Message;
        throw;
      }
    }
    //-------------------------------------------------------------
  }
}
