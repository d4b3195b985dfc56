/*
 * Writes a timestamped session log for the whole process through one lazily created instance. The
 * first use of Instance makes the folder EBRun under the user profile if it is missing, opens
 * ebsession.log there and reads the debug switch. The static Info, Error and Debug helpers all
 * reach Instance.Write, which flushes after every line, and Close flushes and closes the writer.
 * If the file cannot be opened, the failure goes to the console and every later write is skipped,
 * because _logger stays null.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace EDABuilder.Base.Utils
{
    public class Log
    {
        /// <summary>
        /// Debug checks _debugLog, which is set only here, so Debug writes nothing until some other
        /// call has created the instance.
        /// </summary>
        private Log()
        {
            SetLogWriter();
            // Check if env variable is set to get debug logging
            string? debugflag = Environment.GetEnvironmentVariable("SYDALIX_DEBUG_LOG");
            if (debugflag != null && debugflag.Length > 0)
                _debugLog = true;
        }

        private void SetLogWriter()
        {
            string logDir = GetDefaultDir();
            if (!Directory.Exists(logDir))
                Directory.CreateDirectory(logDir);
            _logFile = Path.Combine(logDir, _logFileName);
            try
            {
                // A StreamWriter built from a bare path overwrites any existing file, so each
                // process starts a new log.
                _logger = new StreamWriter(_logFile);
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to create log file " + _logFile + " " + e.ToString());
            }
        }

        public static Log Instance
        {
            get
            {
                // The lock keeps two threads from each building an instance and opening the same
                // file twice.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Log();
                    }
                    return instance;
                }
            }
        }

        public void Write(string msg, params object[] objs)
        {
            if (_logger == null) return;
            try
            {
                string timestamp = DateTime.Now.ToLongTimeString() + " ";
                // Without arguments the message is written as is, so braces in it are not read as
                // format items, for example in the exception text that Error(Exception) passes.
                if (objs.Length == 0)
                    _logger.WriteLine(timestamp + msg);
                else
                    _logger.WriteLine(timestamp + string.Format(msg, objs));
                Log.Instance.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to write to log file " + _logFile + " " + e.ToString());
            }
        }
        public static void Info(string msg, params object[] args)
        {
            Log.Instance.Write(msg, args);
            Log.Instance.Flush();
        }
        public static void Error(string msg, params object[] args)
        {
            Log.Instance.Write("E-" + msg, args);
        }
        public static void Error(Exception e)
        {
            Log.Error(e.ToString());
        }
        public static void Debug(string msg, params object[] args)
        {
            if (_debugLog)
            {
                Log.Instance.Write("D- " + msg, args);
            }

        }
        public void Flush()
        {
            if (_logger == null) return;
            _logger.Flush();
        }
        public void Close()
        {
            if (_logger == null) return;
            try
            {
                _logger.Flush();
                _logger.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to close log file " + _logFile + " " + e.ToString());
            }
        }

        /// <summary>
        /// Null until Instance has run the constructor.
        /// </summary>
        public static string GetLogFile()
        {
            return _logFile;
        }

        public static string GetDefaultDir()
        {

            string baseDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "EBRun");
            return baseDir;
        }
        public static void ShowLogFile()
        {
            Process.Start("notepad.exe", GetLogFile());
        }
        static string _logFileName = "ebsession.log";
        static bool _debugLog = false;
        private static Log instance = null;
        private static readonly object padlock = new object();

        private static string? _logFile;
        private StreamWriter? _logger = null;
    }

}
