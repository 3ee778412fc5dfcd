/*
 * Appends error entries to a per-day text file in a Logs folder beside this assembly, creating the
 * folder on first use. Both methods write synchronously and swallow any failure, so logging never
 * throws back to the caller. One overload records an exception's message, inner exception and
 * stack trace; the other records a plain message.
 */
using System;
using System.IO;
using System.Reflection;

namespace TimeKeeperSystem.DataAccess.Helpers
{
	public class ErrorLogHelper
	{
        public void LogErrorAsync(string className, string methodName, Exception ex)
        {
            // Any failure, such as a locked file, is ignored and the entry is lost.
            try
            {
                string debugPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/Logs/";
                // The local date in year-month-day form names the file, so all entries from one
                // day share it and a new file starts at midnight.
                string fileName = debugPath + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                if (!Directory.Exists(debugPath))
                    Directory.CreateDirectory(debugPath);
                // true opens the file in append mode, creating it when it is absent.
                using (StreamWriter logWriter = new StreamWriter(fileName, true))
                {
                    logWriter.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                    logWriter.WriteLine(className + ", " + methodName);
                    logWriter.WriteLine(ex.Message);
                    // Writes an empty line when there is no inner exception, keeping every entry
                    // the same shape.
                    logWriter.WriteLine(ex.InnerException?.ToString() ?? string.Empty);
                    // The two extra newlines leave a blank gap between entries.
                    logWriter.WriteLine(ex.StackTrace + Environment.NewLine + Environment.NewLine);
                }
            }
            catch
            {
            }
        }

        public void LogErrorAsync(string className, string methodName, string message)
        {
            try
            {
                string debugPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/Logs/";
                string fileName = debugPath + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                if (!Directory.Exists(debugPath))
                    Directory.CreateDirectory(debugPath);
                using (StreamWriter logWriter = new StreamWriter(fileName, true))
                {
                    logWriter.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                    logWriter.WriteLine(className + ", " + methodName);
                    // The extra newline separates this entry from the next.
                    logWriter.WriteLine(message + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
