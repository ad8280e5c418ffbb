/*
 * Appends a framed, multi-line record of one operation (date, user, operation, step, tracking
 * code, info) to a per-day text file in a log folder beside the executable. The one static method
 * builds the text, derives the file name from the date string and then creates or appends to that
 * file, creating the folder first when it is absent. The last record, path and writer are kept in
 * static fields that every call shares.
 */
using System.IO;
using System.Windows.Forms;

namespace accounting
{
    class LogManager
    {
        public static string log = "";
        public static string logPath = "";
        public static string dateL = "";
        /// <summary>
        /// Computed once, when the type is first used, from the application's startup directory.
        /// </summary>
        public static string folderPath = Application.StartupPath + @"\log";
        public static StreamWriter LogWriter;
        /// <summary>
        /// The date must hold at least 10 characters, with the year at positions 0–3, the month at
        /// 5–6 and the day at 8–9; a shorter string makes Substring throw before the try block, so
        /// that exception reaches the caller.
        /// </summary>
        public static void Loger(string date, string user, string operation, string step, string trackingCode, string erroeInfo)
        {
            if (Directory.Exists(folderPath))
            {
                log = "--------------------------------------------------------------------------------------\r\n" +
          "date:" + date + "\r\n" +
          "user:" + user + "\r\n" +
          "Operation:" + operation + "\r\n" +
          "step:" + step + "\r\n" +
          "trackingCode:" + trackingCode + "\r\n" +
          "info:" + erroeInfo
           + " \r\n--------------------------------------------------------------------------------------";
                // For a date shaped like "yyyy-MM-dd", this yields "yyyyMMdd", which skips the
                // separators at positions 4 and 7 and gives one file per day.
                dateL = date.Substring(0, 4) + date.Substring(5, 2) + date.Substring(8, 2);

                logPath = Application.StartupPath + @"\\log\\log" + dateL + ".log";
                // Any write failure is swallowed, so the caller never sees it and the record is
                // lost.
                try
                {
                    // StreamWriter(path) would overwrite an existing file, so it is only used when
                    // the file is missing.
                    if (File.Exists(logPath))
                    {
                        using (LogWriter = File.AppendText(logPath))
                        {
                            LogWriter.WriteLine(log);
                        }
                    }
                    else
                    {
                        using (LogWriter = new StreamWriter(logPath))
                        {
                            LogWriter.WriteLine(log);
                        }
                    }
                }
                catch { }
            }
            else
            {
                // After creating the folder, the same record-building and file-writing steps
                // follow as in the other branch.
                Directory.CreateDirectory(folderPath);

                log = "--------------------------------------------------------------------------------------\r\n" +
             "date:" + date + "\r\n" +
             "user:" + user + "\r\n" +
             "Operation:" + operation + "\r\n" +
             "step:" + step + "\r\n" +
             "trackingCode:" + trackingCode + "\r\n" +
             "info:" + erroeInfo
              + " \r\n--------------------------------------------------------------------------------------";
                dateL = date.Substring(0, 4) + date.Substring(5, 2) + date.Substring(8, 2);
                logPath = Application.StartupPath + @"\\log\\log" + dateL + ".log";

                try
                {
                    if (File.Exists(logPath))
                    {
                        using (LogWriter = File.AppendText(logPath))
                        {
                            LogWriter.WriteLine(log);
                        }
                    }
                    else
                    {
                        using (LogWriter = new StreamWriter(logPath))
                        {
                            LogWriter.WriteLine(log);
                        }
                    }
                }
                catch { };
            }
        }
    }
}
