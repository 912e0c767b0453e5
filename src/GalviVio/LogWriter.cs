using System;
using System.Linq;
using System.Text;
namespace GalviVio
{
    //This is the class that takes all the exceptions and writes them to a text file.
    public static class LogWriter
    {
        /// <summary>
        /// One lock serves every overload, because fs, bt, sLine, Segment and the file name are
        /// shared statics.
        /// </summary>
        static object _syncObject = new object();
        private static string vsLogFileName;
        private static System.IO.FileStream fs;
        private static byte[] bt;
        private static string sLine;
        /// <summary>
        /// An empty segment writes straight under logs; any other value writes under
        /// logs\&lt;segment&gt;.
        /// </summary>
        private static string Segment = string.Empty;

        //This function that generates the file name on which log entries are written.
        static LogWriter()
        {
            // The file name is fixed on first use, and every entry is appended to that file until
            // a call passes a different segment.
            vsLogFileName = GetLogFileName();
        }

        private static string GetLogFileName()
        {
            //Get the log file path
            string sLogPath = GetLogPath();
            //Now return the file name appended to the above path.
            //The Date.Now i.e. the current date is appended to the filename.
            return sLogPath + "\\" + System.DateTime.Now.ToString("hhmmss") + ".log";
        }


        public static string GetLogPath()
        {
            // The path is relative to the current directory, which can differ from the folder of
            // the exe.
            String sDir = System.IO.Directory.GetCurrentDirectory();
         

            if (Segment == string.Empty)
            {
                sDir = sDir + "\\logs";
            }
            else
            {
                sDir = sDir + "\\logs\\" + Segment;
            }
            if (!System.IO.Directory.Exists(sDir))
            {
                System.IO.Directory.CreateDirectory(sDir);
            }
          
            // The day folder is chosen when the file name is made, so a running process keeps
            // writing into that day's folder until the segment changes.
            sDir = sDir + "\\" + System.DateTime.Now.ToString("dd-MM-yyyy");
            if (!System.IO.Directory.Exists(sDir))
            {
                System.IO.Directory.CreateDirectory(sDir);
            }
            return sDir;
        }


        public static void WriteLog(object sender, Exception ex)
        {
            lock (_syncObject)
            {
                if (vsLogFileName == null)
                {
                    vsLogFileName = GetLogFileName();
                }

                // The file is opened and closed for every entry, so it is not held between writes;
                // Append creates it if it is missing.
                fs = System.IO.File.Open(vsLogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                // The time has no AM/PM marker, so 2 AM and 2 PM read the same.
                sLine = System.DateTime.Now.ToString("dd-MM-yyyy" + " " + "hh:mm:ss") + "            " + sender.ToString() + "                    " + ex.Message + "         " + ex.StackTrace + "\r\n";
                // ASCII encoding writes characters outside ASCII as '?'.
                bt = System.Text.Encoding.ASCII.GetBytes(sLine);
                //Write the log to the file
                fs.Write(bt, 0, bt.Length);
                //Close the file.
                fs.Close();
            }
        }

        //This function takes the Exception object along with the segment parameter as the input and writes the Logs to the log file appropriately.

        public static void WriteLog(object sender, Exception ex, string seg)
        {
            lock (_syncObject)
            {
                // A new segment drops the file name, so this entry starts a new file in that
                // segment's folder. The segment then stays set for the overloads that take none.
                if (Segment != seg)
                    vsLogFileName = null;
                Segment = seg;
                if (vsLogFileName == null)
                {
                    vsLogFileName = GetLogFileName();
                }
                fs = System.IO.File.Open(vsLogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sLine = System.DateTime.Now.ToString("dd-MM-yyyy" + " " + "hh:mm:ss") + "            " + sender.ToString() + "                    " + ex.Message + "         " + ex.StackTrace + "\r\n";
                bt = System.Text.Encoding.ASCII.GetBytes(sLine);

                //Write the log to the file
                fs.Write(bt, 0, bt.Length);
                //Close the file.
                fs.Close();
            }
        }

        //This function takes the Exception object as the input and writes the Logs to the log file appropriately.

        public static void WriteLog(Exception ex)
        {
            lock (_syncObject)
            {
                if (vsLogFileName == null)
                {
                    vsLogFileName = GetLogFileName();
                }

                fs = System.IO.File.Open(vsLogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                // This has no sender column. An exception that was never thrown has an empty stack
                // trace here.
                sLine = System.DateTime.Now.ToString("dd-MM-yyyy" + " " + "hh:mm:ss") + "                    " + ex.Message + "         " + ex.StackTrace + "\r\n";
                bt = System.Text.Encoding.ASCII.GetBytes(sLine);
                //Write the log to the file

                fs.Write(bt, 0, bt.Length);
                //Close the file.
                fs.Close();
            }
        }

        //This function takes the Exception object  along with the segment parmeter as the input and writes the Logs to the log file appropriately.

        public static void WriteLog(Exception ex, string seg)
        {
            lock (_syncObject)
            {
                if (Segment != seg)
                    vsLogFileName = null;
                Segment = seg;
                if (vsLogFileName == null)
                {
                    vsLogFileName = GetLogFileName();
                }

                fs = System.IO.File.Open(vsLogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sLine = System.DateTime.Now.ToString("dd-MM-yyyy" + " " + "hh:mm:ss") + "                    " + ex.Message + "         " + ex.StackTrace + "\r\n";
                bt = System.Text.Encoding.ASCII.GetBytes(sLine);
                //Write the log to the file

                fs.Write(bt, 0, bt.Length);
                //Close the file.
                fs.Close();
            }
        }

        public static void WriteLog(String ex)
        {
            lock (_syncObject)
            {
                if (vsLogFileName == null)
                {
                    vsLogFileName = GetLogFileName();
                }

                fs = System.IO.File.Open(vsLogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                // The text is written as it is, with no message or stack trace.
                sLine = System.DateTime.Now.ToString("dd-MM-yyyy" + " " + "hh:mm:ss") + "                    " + ex + "\r\n";
                bt = System.Text.Encoding.ASCII.GetBytes(sLine);
                //Write the log to the file

                fs.Write(bt, 0, bt.Length);

                //Close the file.
                fs.Close();
            }
        }

        public static void WriteLog(String ex, string seg)
        {
            lock (_syncObject)
            {
                if (Segment != seg)
                    vsLogFileName = null;
                Segment = seg;
                if (vsLogFileName == null)
                {
                    vsLogFileName = GetLogFileName();
                }

                fs = System.IO.File.Open(vsLogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sLine = System.DateTime.Now.ToString("dd-MM-yyyy" + " " + "hh:mm:ss") + "                    " + ex + "\r\n";
                bt = System.Text.Encoding.ASCII.GetBytes(sLine);
                //Write the log to the file

                fs.Write(bt, 0, bt.Length);

                //Close the file.
                fs.Close();
            }
        }
    }
}
