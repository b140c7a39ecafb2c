/*
 * Holds one error record and formats it as the text block that ErrorLogHandler.AddErrorLog appends
 * to the log file. Both constructors fill in the executing assembly's version, the assembly
 * description and DateTime.Now, so a record carries the time it was built, not the time it is
 * written. The parameterless constructor fills in fixed sample text and ErrorType.Exception.
 * GetLogMessage joins the fields with Environment.NewLine.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;

namespace DataFileManager.CommonClasses.DataClasses.ErrorLogHandler
{
    public class ErrorLog
    {
        string windLDR_Version;

        public string WindLDR_Version
        {
            get { return windLDR_Version; }
            set { windLDR_Version = value; }
        }
        string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        DateTime dateTime;
        public DateTime DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }
        string errorMessage;
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
        string stackTrace;
        public string StackTrace
        {
            get { return stackTrace; }
            set { stackTrace = value; }
        }
        /// <summary>
        /// Has no property and is read only by GetLogMessage to pick the type label.
        /// </summary>
        ErrorType errorType;

        public ErrorLog()
        {
            this.windLDR_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.description = GlobalFunctions.GetAssemblyDescription;
            this.dateTime = DateTime.Now;
            this.errorMessage = "Sample Error Message";
            this.stackTrace = "Sample Trace Message";
            this.errorType = ErrorType.Exception;
        }

        public ErrorLog(string errorMessage, string stackTrace, ErrorType errorType)
        {
            this.windLDR_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.description = GlobalFunctions.GetAssemblyDescription;
            this.dateTime = DateTime.Now;
            this.errorMessage = errorMessage;
            this.stackTrace = stackTrace;
            this.errorType = errorType;
        }

        public string GetLogMessage()
        {
            // The stack trace's own line breaks become spaces, so the trace stays on the line it
            // shares with the message. The two are joined with no separator, so "Failed" and "at
            // X" give "Failedat X". Any type other than Exception is labelled "Developer Type".
            return Environment.NewLine + windLDR_Version + Environment.NewLine + description + Environment.NewLine + dateTime.ToString() + Environment.NewLine + errorMessage + stackTrace.Replace(Environment.NewLine, " ") + Environment.NewLine + (errorType == ErrorType.Exception ? "Exception Type" : "Developer Type");
        }
    }
}
