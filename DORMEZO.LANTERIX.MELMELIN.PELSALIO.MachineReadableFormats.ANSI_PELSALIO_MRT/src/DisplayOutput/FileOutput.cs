/*
 * Writes error reports from the MRT error reporters, configurations and documents to text files,
 * then warns on the console where the log was written. Each report writer skips its work when
 * there is nothing to report and picks an indexed file name through
 * FileIO.GetFilePathNoDuplicateIndexed. It then hands the text to WriteToFile and, unless this is
 * turned off, calls ConsoleOutput.WarnOfErrors with whether any schema validation error was found.
 * Each writer catches its own exceptions, prints them to standard output and then waits for Enter,
 * so no failure reaches the caller.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.DisplayOutput
{
    public static class FileOutput
    {
        public static void WriteAnMrtErrorReport(string errorPath, ANSI_PELSALIO_MRT_ErrorReporter mrtErrorReporter,
                                                 bool openFileAfterWrite = false,
                                                 bool                              warnOfErrors          = true,
                                                 bool                              reportIfNoErrors      = false)
        {
            try
            {
                if (mrtErrorReporter == null)
                    return;

                // Unless reportIfNoErrors is set, a reporter with zero logged exceptions produces
                // no file and no warning. The same flag is passed on to Report.
                if (!reportIfNoErrors && mrtErrorReporter.MrtExceptionLog.TotalMrtExceptions == 0)
                    return;

                errorPath = FileIO.GetFilePathNoDuplicateIndexed(errorPath);
                WriteToFile(errorPath, mrtErrorReporter.Report(reportIfNoErrors), openFileAfterWrite);
                // With warnOfErrors false the file is still written, but nothing is printed to the
                // error stream.
                if (warnOfErrors)
                    ConsoleOutput.WarnOfErrors(errorPath,
                                               mrtErrorReporter.ContainsSchemaValidationError);
            }
            catch (Exception ex)
            {
                // Any failure, including one from Report or from the file write, is printed and
                // then waits for Enter instead of being rethrown.
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
        }

        public static void WriteConfigErrorReport(string errorPath, MrtConfig mrtConfig,
                                                  bool openFileAfterWrite = false)
        {
            // Delegates to the reporter overload, passing the configuration's own ErrorReporter.
            WriteConfigErrorReport(errorPath, mrtConfig.ErrorReporter, openFileAfterWrite);
        }

        public static void WriteConfigErrorReport(string errorPath, MrtConfigErrorReporter configErrorReporter,
                                                  bool openFileAfterWrite = false)
        {
            try
            {
                if (configErrorReporter == null)
                    return;
                // Config reports have no reportIfNoErrors option, so a reporter without exceptions
                // always writes nothing.
                if (configErrorReporter.MrtExceptionLog.TotalMrtExceptions == 0)
                    return;

                errorPath = FileIO.GetFilePathNoDuplicateIndexed(errorPath);
                WriteToFile( 
                    errorPath, 
                    configErrorReporter.Report(false),
                    openFileAfterWrite);
                // Unlike in WriteAnMrtErrorReport, the warning here cannot be turned off.
                ConsoleOutput.WarnOfErrors(errorPath, configErrorReporter.ContainsSchemaValidationError);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
        }

        public static void WriteDocumentErrorReport(string errorPath, MrtDocument_Abs mrtDoc,
                                                    bool openFileAfterWrite = false)
        {
            try
            {
                if (mrtDoc == null)
                    return;
                if (mrtDoc.ErrorLogger.MrtExceptionLog.TotalMrtExceptions == 0)
                    return;

                errorPath = FileIO.GetFilePathNoDuplicateIndexed(errorPath);
                WriteToFile(errorPath, mrtDoc.ErrorLogger.Report(false), openFileAfterWrite);
                // The schema validation flag is computed from the document's error list through
                // MrtExceptionUtils, rather than read from a property on the logger.
                ConsoleOutput.WarnOfErrors(errorPath,
                                           MrtExceptionUtils.ContainsSchemaValidationError(mrtDoc.ErrorLogger.MrtExceptionLog.ErrorList));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
        }

        public static void WriteDocumentErrorReport(string errorPath, List<MrtDocument_Abs> mrtDocs,
                                                    bool openFileAfterWrite = false)
        {
            try
            {
                var  sb = new StringBuilder();
                bool schemaValidationError = false;

                if (mrtDocs == null || mrtDocs.Count == 0)
                    return;

                // Only documents with at least one logged exception contribute, and their reports
                // are joined in list order into one file. The schema flag stays true once any
                // contributing document has a schema validation error, which also skips the check
                // for later documents.
                foreach (MrtDocument_Abs doc in
                    mrtDocs.Where(doc => doc.ErrorLogger.MrtExceptionLog.TotalMrtExceptions != 0))
                {
                    sb.Append(doc.ErrorLogger.Report(false));
                    if (!schemaValidationError)
                        schemaValidationError = MrtExceptionUtils.ContainsSchemaValidationError(doc.ErrorLogger.MrtExceptionLog.ErrorList);
                }

                // If no document has errors, nothing is written and no warning is shown.
                if (sb.Length == 0)
                    return;
                errorPath = FileIO.GetFilePathNoDuplicateIndexed(errorPath);
                WriteToFile(errorPath, sb, openFileAfterWrite);
                ConsoleOutput.WarnOfErrors(errorPath, schemaValidationError);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
        }

        public static void WriteToFile(string path, StringBuilder sb, 
                                       bool openFileAfterWrite = false)
        {
            WriteToFile(path, sb.ToString(), openFileAfterWrite);
        }

        public static void WriteToFile(string path, string str, 
                                       bool openFileAfterWrite = false)
        {
            try
            {
                path = FileIO.GetFilePathNoDuplicateIndexed(path);

                // FileInfo.Directory is null for a path with no parent directory, hence the
                // null-conditional call. Create does nothing when the directory already exists, so
                // any missing folders in the path are made before writing.
                DirectoryInfo dir = new FileInfo(path).Directory;
                dir?.Create();

                // File.WriteAllText overwrites any existing file at the final path.
                File.WriteAllText(path, str);
                if (openFileAfterWrite)
                    FileIO.DisplayFile(Path.GetFullPath(path));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
        }
    }
}
