// Stand-in for BLSoft's ErrorLog, a library of the program's maker that no registry serves,
// written from its callers: each call appends one line to a log file in the working directory.
using System;
using System.IO;

namespace BLSoft
{
    public enum ErrorLogType { Warning, Error, SQL_Error }

    public static class ErrorLog
    {
        public const string LOG_FILE = "error.log";
        private static readonly object locker = new object();

        /// <summary>Never throws into its caller: a line that can't be written is lost.</summary>
        public static void Log(ErrorLogType type, string message)
        {
            try
            {
                lock (locker)
                {
                    File.AppendAllText(LOG_FILE, string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}{3}", DateTime.Now, type, message, Environment.NewLine));
                }
            }
            catch { }
        }
    }
}
