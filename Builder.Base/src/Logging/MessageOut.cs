/*
 * Keeps a second, per-session message log in a temporary file next to the main Log, counts the
 * warnings and errors written to it, and can also write a debug file in the user's documents
 * folder. initMessageFile must run before messages reach the temporary file; until then
 * writeMessage still forwards to Log and still counts. resetMessageFile starts a new run on the
 * same file, and the counts are read afterwards, for example by MessageOutCB.report.
 */
using System;
using System.IO;
using Builder.Base.Logging;
using System.Windows.Forms;
using System.Diagnostics;



namespace Builder.Base.Logging
{
    public class MessageOut
    {

        private static System.IO.StreamWriter debugFile = null;
        public static System.IO.StreamWriter logFile = null;


        public static string thisLogFile = "";
        private static string thisDebugFile = "";

        /// <summary>
        /// Counts since the last resetMessageFile; static, so they are shared by every caller in
        /// the process.
        /// </summary>
        private static int warnings = 0;
        private static int errors = 0;

        public static bool debug = false;

        public const int INFO = 0;
        public const int  WARNING = 1;
        public const int ERROR = 2;


        /// <summary>
        /// Zeroes the counts before touching the file, so they are reset even if reopening fails; a
        /// new StreamWriter on the same temporary path truncates what was written before.
        /// </summary>
        public static void resetMessageFile()
        {
            warnings = 0;
            errors = 0;

            try
            {
                logFile.Close();
                logFile = new System.IO.StreamWriter(thisLogFile);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error Opening Log File");
            }
        }


        public static int rtnErrorCount()
        {
            return errors;
        }

        public static int rtnWarningCount()
        {
            return warnings;
        }

        public static void viewNotePadFile(string name)
        {

            if (File.Exists(name) == false)
                return;

            System.Diagnostics.Process.Start("notepad.exe", name);
        }

        public static void viewMessageFile()
        {
            if (File.Exists(thisLogFile) == false)
                return;

            System.Diagnostics.Process.Start("notepad.exe", thisLogFile);
        }


        // return the log file in a string buffer
        public static String GetLogText()
        {
            // Before initMessageFile, thisLogFile is empty and File.Exists returns false, so the
            // result is an empty string.
            if (File.Exists(thisLogFile) == false)
                return String.Empty;
            return File.ReadAllText(thisLogFile);
        }


        public static void initMessageFile()
        {
            try
            {
                // Get the path and filename of the system's temp file.
                thisLogFile = Path.GetTempFileName();
                // GetTempFileName has already created an empty file at that path, and the writer
                // starts at its beginning.
                logFile = new StreamWriter(thisLogFile);
                logFile.Flush();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, "Cannot Open Log File - Already in Use");
            }
        }

        public static void initDebugFile()
        {
            try
            {
                // debug is set before the file is opened, so a failed open leaves debug true with
                // a null writer; writeDebug and closeDebugFile check both.
                debug = true;
                String spath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                thisDebugFile = spath + "\\DataSheetMiner.log";
                debugFile = new StreamWriter(thisDebugFile);
                debugFile.Flush();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, "Cannot Open Debug File");
            }
        }

        public static void closeMessageFile()
        {
            try
            {
                logFile.Close();
            }
            catch (System.Exception) { }

        }

        public static void closeDebugFile()
        {
            try
            {
                if (debug && debugFile != null)
                    debugFile.Close();
            }
            catch (System.Exception) { }
        }

        public static void writeDebug(String value)
        {
            if (debug && debugFile != null)
            {
                debugFile.WriteLine("Debug - " + value);
                debugFile.Flush();
            }
        }

        /// <summary>
        /// WARNING and ERROR both go to Log.Error, so the main log marks them alike and only the
        /// temporary file tells them apart. The counters rise even when the temporary file is not
        /// open, and any other typeCode writes nothing, though the file is still flushed.
        /// </summary>
        public static void writeMessage(int typeCode,string value)
        {
            switch (typeCode)
            {
                case INFO:
                    // No format arguments are passed, so Log writes the value verbatim.
                    Log.Info(value);
                    if (logFile != null)
                    {
                        logFile.WriteLine("  " + value);
                    }
                    break;
                case WARNING:
                    Log.Error(value);
                    if (logFile != null)
                    {
                        logFile.WriteLine("Warning:  " + value);
                    }
                    warnings++;
                    break;
                case ERROR:
                    Log.Error(value);
                    if (logFile != null)
                    {
                        logFile.WriteLine("Error:  " + value);
                    }
                    errors++;
                    break;
                default:
                    break;
            }
            if (logFile != null)
                logFile.Flush();
        }

        // The Show() methods are utility or convenience methods.  
        // They provide an easy way to show a string to the user in a message box.

        public static void Show(string message)
        {
            // An empty log path hides the form's View Log button.
            MessageOutForm msgBox = new MessageOutForm(message,string.Empty,string.Empty);
            msgBox.ShowDialog();
        }

        public static void Show(string message,string title)
        {
            // A null log path also hides the View Log button.
            MessageOutForm msgBox = new MessageOutForm(message, title,null);
            msgBox.ShowDialog();
        }


    }
}
