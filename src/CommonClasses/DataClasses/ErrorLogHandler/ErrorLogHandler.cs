using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DataFileManager.Globals.Constants;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;

namespace DataFileManager.CommonClasses.DataClasses.ErrorLogHandler
{
    /// <summary>
    /// Writes entries to a text file in the temp folder. When the current file grows past
    /// MaxLogFileSize, it moves on to a new numbered file.
    /// </summary>
    public class ErrorLogHandler
    {
        #region Private Members
        /// <summary>
        /// Maximum log file size in bytes
        /// </summary>
        private int MaxLogFileSize = 1 * (1024);
        #endregion

        #region Singleton Class
        private static ErrorLogHandler instance;

        /// <summary>
        /// Created on first access and shared from then on.
        /// </summary>
        public static ErrorLogHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ErrorLogHandler();
                }
                return instance;
            }
        }

        private ErrorLogHandler()
        {
        }

        #endregion
        public static string logFileName;
        public static string MaxLogFileSizeAsString;

        /// <summary>
        /// This method registers exception handling delegate.
        /// </summary>
        public void RegisterErrorLogDelegate()
        {
            // Removing each handler before adding it means repeat calls never attach it twice, so
            // each exception is logged only once.
            Application.ThreadException -= Application_ThreadException;
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// handles exceptions raised on non UI threads.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ErrorLog errlog = new ErrorLog((e.ExceptionObject as Exception).Message, (e.ExceptionObject as Exception).StackTrace, ErrorType.Exception);
            AddErrorLog(errlog);
        }

        /// <summary>
        /// handles exceptions raised on UI thread.
        /// </summary>
        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ErrorLog errlog = new ErrorLog(e.Exception.Message, (e.Exception.StackTrace), ErrorType.Exception);
            AddErrorLog(errlog);  
        }

        /// <summary>
        /// Reads values from the Preference INI file
        /// </summary>
        public void ReadValuesFromIniFile()
        {
            // Get values from Preference file.
            logFileName = Path.GetTempPath() + GlobalFunctions.PreferenceIni.ReadValue("ErrorLog", "LogFileName", "WLRLogFile~0001.txt");
            // The value is a number followed by a two-character unit. "1024KB" gives 1024 * 1024 =
            // 1048576 bytes. With any other suffix, the number is taken as bytes. The value needs
            // at least three characters with a numeric prefix, or Substring or int.Parse throws.
            // Until this runs, the limit stays at 1024 bytes.
            MaxLogFileSizeAsString = GlobalFunctions.PreferenceIni.ReadValue("ErrorLog", "MaxLogFileSize", "1024KB");
            
            // Convert to integer eg : 100KB will be 100 
            MaxLogFileSize = int.Parse(MaxLogFileSizeAsString.Substring(0, (MaxLogFileSizeAsString.Length - 2)));
            
            // If KB then multiply by 1024
            if (MaxLogFileSizeAsString.Substring(MaxLogFileSizeAsString.Length - 2).Equals("KB"))
            {
                MaxLogFileSize = MaxLogFileSize * 1024;
            }
        }

        /// <summary>
        /// This function creates a new log file if it doesnt exists or if the existing has exceeded the size limit and writes header
        /// </summary>
        public void CreateLogFile()
        {
            // logFileName must already be set by ReadValuesFromIniFile.
            if (!File.Exists(logFileName))
            {
                // Log file doesnt exists ? Create new
                File.Create(logFileName).Close();
            }
            else
            {
                FileInfo fileInfo = new FileInfo(logFileName);

                /// Get the log file , If file size exceeds the limit
                /// then find the missing number in the sequence and create new log file
                if (fileInfo.Length > MaxLogFileSize)
                {
                    // Matches every file in the temp folder whose name starts with "WLRLogFile~",
                    // whatever its extension.
                    string[] existingLogFiles = Directory.GetFiles(Path.GetTempPath(), "WLRLogFile~*");

                    // Walks the listed names and stops at the first number missing from 1 upward.
                    // With files 0001, 0002 and 0004, num ends at 3. With no gap, it ends one past
                    // the last. A name whose suffix is not a whole number makes int.Parse throw.
                    int num = 1;
                    foreach (string s in existingLogFiles)
                    {
                        string str1 = Path.GetFileNameWithoutExtension(s).Substring("WLRLogFile~".Length);

                        if (num != int.Parse(str1))
                        {
                            break;
                        }

                        num = num + 1;
                    }

                    // Pads to four digits, so 3 becomes "WLRLogFile~0003.txt". Only the bare name
                    // goes to the ini file, because the temp path is added when the name is read
                    // back.
                    logFileName = "WLRLogFile~" + num.ToString("0000") + ".txt";

                    // Update in ini file
                    GlobalFunctions.PreferenceIni.WriteValue("ErrorLog", "LogFileName", logFileName);

                    // make the name with path
                    logFileName = Path.GetTempPath() + logFileName;
                }
            }

            // write the log file header.
            LogFileHeader();
        }

        /// <summary>
        /// This method creates a new error log entry.
        /// </summary>
        public ErrorLog GatherErrorInfo()
        {
            return new ErrorLog();
        }

        /// <summary>
        /// Adds the error Log to the log file after checking the file size
        /// </summary>
        public void AddErrorLog(ErrorLog errorLog)
        {
            // Each recursive call repeats the existence and size checks against whatever name
            // CreateLogFile has left in logFileName.
            if (File.Exists(logFileName))
            {
                FileInfo fileInfo = new FileInfo(logFileName);
                // The test is strictly greater, so a file exactly at the limit still takes one
                // more entry.
                if (fileInfo.Length > MaxLogFileSize)
                {
                    CreateLogFile();
                    AddErrorLog(errorLog);
                }
                else
                {
                    // The file is opened and closed for each entry, so the next size check sees
                    // every write.
                    StreamWriter sw = File.AppendText(logFileName);
                    sw.WriteLine(errorLog.GetLogMessage());
                    sw.Close();
                }
            }
            else
            {
                CreateLogFile();
                AddErrorLog(errorLog);
            }
        }

        /// <summary>
        /// This function logs the Log File Header
        /// </summary>
        public void LogFileHeader()
        {
            // The header is written only to an existing file under the limit. It is a line of 120
            // '*', a title indented by 50 spaces, and another line of 120 '*'.
            if (File.Exists(logFileName)
              && ((new FileInfo(logFileName).Length) < MaxLogFileSize))
            {
                StreamWriter sw = File.AppendText(logFileName);
                sw.WriteLine(GlobalFunctions.GetStringPattern('*', 120));
                sw.WriteLine(GlobalFunctions.GetStringPattern(' ', 50) + "Log File for WindLDR");
                sw.WriteLine(GlobalFunctions.GetStringPattern('*', 120));
                sw.Close();
            }
        }

        /// <summary>
        /// Logs only when IsSaveCommunicationLog is set. The bytes are written as hyphen-separated
        /// hex pairs, so {0x01, 0xAB} becomes "01-AB". The empty trace keeps GetLogMessage's
        /// Replace call valid.
        /// </summary>
        public void AddCommunicationLog(string protocolName, byte[] data)
        {
            if (GlobalFunctions.IsSaveCommunicationLog)
            {
                ErrorLog errlog = new ErrorLog(protocolName + ":" + BitConverter.ToString(data), "", ErrorType.Developer);
                AddErrorLog(errlog);
            }
        }
    }
}
