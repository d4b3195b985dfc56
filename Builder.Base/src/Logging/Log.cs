/*
 * Provides a lazily created, process-wide logger that writes timestamped lines to a fixed file in
 * a folder under the user's profile. The first use of Instance, directly or through Info, Error or
 * Write, creates the folder if needed, opens the file and reads the debug environment variable.
 * Every write is flushed at once, and failures to open, write or close are printed to the console
 * instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.IO;


namespace Builder.Base.Logging
{
    public class Log
    {
        private static string _logFileName = "ebsession.log";

        private static string _logFile;

        /// <summary>
        /// Set only in the constructor, so Debug writes nothing until something else has created
        /// the instance, even when the variable is set.
        /// </summary>
        private static bool _debugLog = false;

        private StreamWriter _logger;

        private Log()
        {
            SetLogWriter();

            // Look for a DEBUGLOG environment variable
            string s = Environment.GetEnvironmentVariable("SYDALIX_DEBUG_LOG");
            // Any non-empty value turns debug logging on; the text itself is not inspected.
            if (s != null && s.Length > 0)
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
                // This StreamWriter constructor replaces any existing file, so each process run
                // starts a fresh log; if it throws, _logger stays null and every later Write,
                // Flush and Close returns without doing anything.
                _logger = new StreamWriter(_logFile);
            }
            catch (Exception E)
            {
                Console.WriteLine("Failed to create log file " + _logFile + " " + E.ToString());
            }
        }

        // singleton for an instance

        private static Log instance = null;
        private static readonly object padlock = new object();

        public static Log Instance
        {
            get
            {
                // The lock stops two threads from each constructing a Log and opening the same
                // file twice.
                lock (padlock)
                {
                    if (instance == null)
                        instance = new Log();
                    return instance;
                }
            }
        }

        public void Write(string msg, params object[] objs)
        {
            if (_logger == null)
                return;

            try
            {

                string timeStamp = DateTime.Now.ToLongTimeString() + " ";
                // With no arguments the message is written verbatim, so braces in it are harmless;
                // with arguments, a format string that does not fit them throws and is caught
                // below.
                if (objs.Length == 0)
                    _logger.WriteLine(timeStamp + msg);
                else
                    _logger.WriteLine(timeStamp + String.Format(msg, objs));

                Log.Instance.Flush();

            }
            catch (Exception E)
            {
                Console.WriteLine("Failed to write to log file " + _logFile + " " + E.ToString());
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

        /// <summary>
        /// Passes the exception text with no arguments, so braces in a stack trace are never
        /// treated as format items.
        /// </summary>
        public static void Error(Exception e)
        {
            Error(e.ToString());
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
            if (_logger == null)
                return;
            _logger.Flush();
        }

        public void Close()
        {
            if (_logger == null)
                return;
            try
            {
                _logger.Flush();
                _logger.Close();
            }
            catch (Exception E)
            {
                Console.WriteLine("Failed to close log file " + _logFile + " " + E.ToString());
            }
        }

        /// <summary>
        /// Null until the instance exists, and in that case ShowMessage's form hides its View Log
        /// button.
        /// </summary>
        public static string GetLogFile()
        {
            return _logFile;
        }

        /// <summary>
        /// Returns the folder in which logs for this user are kept.
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultDir()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "EBRun");
        }

        /// <summary>
        /// Pops the log file open in a notepad window.
        /// </summary>
        public static void ShowLogFile()
        {
            System.Diagnostics.Process.Start("notepad.exe", GetLogFile());
        }

        //  Utility or convenience method for putting a message up on the screen for the user to see.
        public static void ShowMessage(string message,string title)
        {
            MessageOutForm msgBox = new MessageOutForm(message, title, GetLogFile());
            msgBox.ShowDialog();
        }
    }
}
