/*
 * Runs the tool from start to finish: parse the arguments, create output directories, parse the
 * MRT tables named by the config file, report MRT errors and a summary, then run conformance
 * reporting. MRT errors stop the run before testing unless -f was given. With -tprompt the user is
 * asked for options before the first run and after each one. Every round builds new testing
 * options and a new conformance reporter over the same parsed reader. Any exception other than a
 * badly formed XML document is logged to a file under AppDir, and that log is displayed.
 */
using System;
using System.Reflection;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.DisplayOutput;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.CLI
{
    class Program
    {
        public static readonly string AppDir = FileIO.GetSystemDirectory();
        public static readonly string AppName = Assembly.GetEntryAssembly().GetName().Name;

        private static BioCTS_AN_MRT_CLI_ArgHandler _commandLineArgumentHandler;
        /// <summary>
        /// Tells the user, writes the exception to a log under AppDir and displays that log; Main
        /// calls it only from its general catch.
        /// </summary>
        protected static void LogAndReportError(Exception e)
        {
            ConsoleOutput.DisplayError(String.Format("{0} encountered an unrecoverable error.", AppName));

            string errorLogPath = FileIO.LogAllExceptionMessage(e, false, AppDir);

            ConsoleOutput.DisplayError(String.Format("The error has been logged to: {0}", errorLogPath));

            FileIO.DisplayFile(errorLogPath);
        }

        /// <summary>
        /// Created anew at the start of every round of the test loop.
        /// </summary>
        private static ConformanceTestingOptions TestingOptions = new ConformanceTestingOptions();

        static void Main(string[] args)
        {
            _commandLineArgumentHandler = new BioCTS_AN_MRT_CLI_ArgHandler(Assembly.GetEntryAssembly());
            // -about and -changelog set BreakFromProgram during parsing, so the program ends here
            // without doing any work.
            _commandLineArgumentHandler.ParseCommandLineArguments(args);

            if (_commandLineArgumentHandler.BreakFromProgram)
            {
                return;
            }

            // A failure to create a directory also sets BreakFromProgram, which is checked again
            // below.
            _commandLineArgumentHandler.SetUpOutputDirectories();

            if (_commandLineArgumentHandler.BreakFromProgram)
            {
                return;
            }

            try
            {
                //Create a .NET class to read the XML.
                var mrtReader = new ANSI_PELSALIO_MRT_Reader(_commandLineArgumentHandler.ConfigFilePath, true);
                
                // The reader's status messages reach the console only when console progress is on.
                if (_commandLineArgumentHandler.ConsoleProgress)
                {
                    mrtReader.StatusUpdatedEvent += ConsoleOutput.DisplayMessageNoWait;
                }

                //Parse the MRT files.
                mrtReader.ParseTables(_commandLineArgumentHandler.ShortenErrorPaths);

                //Create class to report stats about MRT
                ANSI_PELSALIO_MRT_SummaryReporter summaryReporter = new ANSI_PELSALIO_MRT_SummaryReporter(mrtReader);

                //Handle summary reporter options, if any
                if (_commandLineArgumentHandler.AnsiPelsalioReaderSummaryOptions != null)
                {
                    summaryReporter.ReplaceOptions(_commandLineArgumentHandler.AnsiPelsalioReaderSummaryOptions);
                }

                // The error count is checked twice: here to write and show the error report, and
                // again after the summary to decide whether testing may go on.
                if (mrtReader.ErrorReporter.MrtExceptionLog.TotalMrtExceptions != 0)
                {
                    if (_commandLineArgumentHandler.ConsoleProgress)
                    {
                        ConsoleOutput.DisplayMessageNoWait("Reporting Errors...");
                    }

                    if (_commandLineArgumentHandler.LogErrors)
                    {
                        FileOutput.WriteAnMrtErrorReport(_commandLineArgumentHandler.ErrorsFilePath, mrtReader.ErrorReporter, _commandLineArgumentHandler.OpenErrorLog, _commandLineArgumentHandler.ConsoleErrors);
                    }

                    if (_commandLineArgumentHandler.ConsoleErrors)
                    {
                        ConsoleOutput.DisplayMessage(mrtReader.ErrorReporter.Report());
                    }
                }

                //Write the MRT summary to the console and/or file
                if (mrtReader.ConfigurationFileParsedCorrectly)
                {
                    // The summary is produced only when the config file parsed, and its file and
                    // console outputs are chosen independently.
                    if (_commandLineArgumentHandler.ConsoleProgress)
                    {
                        ConsoleOutput.DisplayMessageNoWait("Reporting Summary...");
                    }

                    if (_commandLineArgumentHandler.LogSummary)
                    {
                        FileOutput.WriteToFile(_commandLineArgumentHandler.SummaryFilePath, summaryReporter.Summary(), _commandLineArgumentHandler.OpenSummary);
                    }

                    if (_commandLineArgumentHandler.ConsoleSummary)
                    {
                        ConsoleOutput.DisplayMessage(summaryReporter.Summary());
                    }
                }

                //If the exception log is not empty, display message
                if (mrtReader.ErrorReporter.MrtExceptionLog.TotalMrtExceptions != 0)
                {
                    ConsoleOutput.DisplayError(String.Format("Errors were detected in the MRT files, which are logged to: {0}", _commandLineArgumentHandler.ErrorsFilePath));

                    // Without -f, Main returns here, before any conformance test and without the
                    // final progress message.
                    if (!_commandLineArgumentHandler.ConformanceReportOptions.ForceConformanceTests)
                    {
                        ConsoleOutput.DisplayError("To perform conformance tests, please correct the MRT errors.");
                        return;
                    }
                }

                if (_commandLineArgumentHandler.PromptForOptions)
                {
                    // Entering exit at the first prompt ends Main before any test runs.
                    if (!_commandLineArgumentHandler.HandlePrompt()) return;
                }

                bool startOver;
                // Each pass is one conformance round; the loop repeats only in prompt mode and
                // stops when the user enters exit.
                do
                {
                    //Perform conformance/compliance tests given input MRT files.
                    if (!_commandLineArgumentHandler.InformationHasBeenDisplayed)
                    {


                        if (_commandLineArgumentHandler.ConsoleProgress)
                        {
                            ConsoleOutput.DisplayMessageNoWait("Loading Conformance Test Suite...");
                        }

                        TestingOptions = new ConformanceTestingOptions();

                        // Because the testing options were just recreated, a level excluded in an
                        // earlier round is excluded again only if -nolevel2 is still set.
                        if(!_commandLineArgumentHandler.TestLevel2)
                        {
                            TestingOptions.ExcludeTestLevel(eLevel.L2);
                        }

                        // Every round tests the same parsed reader; only the options and the
                        // reporter are new.
                        var conformanceReporter = new AN_MRT_Conformance_Reporter(mrtReader, _commandLineArgumentHandler.ConformanceReportOptions, TestingOptions);

                        if (_commandLineArgumentHandler.ConsoleProgress)
                        {
                            conformanceReporter.StatusUpdatedEvent += ConsoleOutput.DisplayMessageNoWait;
                        }

                        conformanceReporter.Report();
                    }
                    // HandlePrompt rebuilds the handler's options from the new line before the
                    // next pass, and its false return on exit ends the loop.
                    startOver = _commandLineArgumentHandler.PromptForOptions && _commandLineArgumentHandler.HandlePrompt();

                } while (startOver);
            }
            catch (XmlDocumentNotWellFormedException)
            {
            }
            catch (Exception e)
            {
                // Any other exception is logged and shown; a badly formed XML document is caught
                // above with no further output here.
                LogAndReportError(e);
            }

            // Reached after a completed run or after either catch, but not after the early returns
            // above.
            if (_commandLineArgumentHandler.ConsoleProgress)
            {
                ConsoleOutput.DisplayMessageNoWait("Progress complete.");
            }
        }
    }
}
