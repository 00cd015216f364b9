using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes
{
    /// <summary>
    /// Outcome of testing one file: its overall result, how many results of each of the five
    /// kinds it gave, and where its log was written.
    /// </summary>
    public class Report
    {
        public Report()
        {
        }

        public Report(string filePath, eOverallResult overallResult, int passing, int messages, int warnings,
            int errors, int critical, string logFilePath = null)
        {
            FilePath = filePath;
            OverallResult = overallResult;
            NumberOfPassingTests = passing;
            NumberOfMessageTests = messages;
            NumberOfWarningTests = warnings;
            NumberOfErrorTests = errors;
            NumberOfCriticalTests = critical;
            LogFilePath = logFilePath;
        }

        public string FilePath { get; set; }
        public string LogFilePath { get; set; }
        public eOverallResult OverallResult { get; set; }

        public int NumberOfPassingTests { get; set; }
        public int NumberOfMessageTests { get; set; }
        public int NumberOfWarningTests { get; set; }
        public int NumberOfErrorTests { get; set; }
        public int NumberOfCriticalTests { get; set; }

        public int TotalNumberOfTests => NumberOfPassingTests + NumberOfMessageTests + NumberOfWarningTests +
                                         NumberOfErrorTests + NumberOfCriticalTests;

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine($"File: {FilePath}");
            sb.AppendLine($"Overall Result: {OverallResult}");
            sb.AppendLine($"Total Tests: {TotalNumberOfTests} (Pass: {NumberOfPassingTests}, Message: {NumberOfMessageTests}, " +
                          $"Warning: {NumberOfWarningTests}, Error: {NumberOfErrorTests}, Critical: {NumberOfCriticalTests})");
            if (LogFilePath != null)
            {
                sb.AppendLine($"Log: {LogFilePath}");
            }
            return sb.ToString();
        }
    }
}
