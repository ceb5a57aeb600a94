/*
 * Appends errors to a plain text log file, TalriRix.Library.log in the temp folder
 * (Path.GetTempPath()). Each entry starts with the date and time, followed by the exception's
 * type, message and stack trace, or by a formatted text. Writing is serialised with a lock, so the
 * copy threads can log at the same time, and a failure to write is swallowed so that it never
 * escapes from the catch blocks that call the logger.
 */
using System;
using System.IO;

namespace TalriRix.Library.Logging
{
    public static class ErrorLogger
    {
        private static readonly string LogFilePath = Path.Combine(Path.GetTempPath(), "TalriRix.Library.log");

        private static readonly object LogLock = new object();

        /// <summary>
        /// Writes the exception's type, message and stack trace as one entry.
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteExceptionToLog(Exception ex)
        {
            WriteEntry(string.Format("{0}: {1}{2}{3}", ex.GetType().FullName, ex.Message, Environment.NewLine, ex.StackTrace));
        }

        /// <summary>
        /// Writes string.Format(format, args) as one entry.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public static void WriteLogFormat(string format, object[] args)
        {
            WriteEntry(string.Format(format, args));
        }

        private static void WriteEntry(string text)
        {
            try
            {
                lock (LogLock)
                {
                    File.AppendAllText(LogFilePath, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, text, Environment.NewLine));
                }
            }
            catch
            {
                // The log is the last resort for errors, so there is nowhere left to report this.
            }
        }
    }
}
