/*
 * Parses the conformance-testing flags, from the command line or from an interactive prompt, into
 * ConformanceReportOptions and a few public flags that Program reads after parsing. The base
 * handler's SetDefaultValues and InitializeDefaultPaths are extended so each also applies the
 * local defaults. InitializeAllLocals does both at once before every prompted line, so options
 * from an earlier round do not carry over. HandlePrompt reads a line, splits it into tokens with a
 * regex and hands them to the base HandleAdditionalArguments. The flags this class adds are
 * handled in the HandleAdditionalArgument override. Information flags print text and record that
 * they did, and -about and -changelog also set BreakFromProgram.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.DisplayOutput;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.CLI
{
    public class BioCTS_AN_MRT_CLI_ArgHandler : ANSI_PELSALIO_MRT_CLI_Library.AN_MRT_CLI_Argument_Handler
    {

        #region Fields and Properties

            /// <summary>
            /// Shared by every instance; it supplies the default results directory name returned by
            /// DefaultConformanceResultsDirectory.
            /// </summary>
            public static BioCTS_AN_MRT_RecommendedNames BioCtsMrtNames = new BioCTS_AN_MRT_RecommendedNames();

            /// <summary>
            /// Set once the help text has printed; HandlePrompt clears it so that -help typed at a
            /// later prompt prints again.
            /// </summary>
            public bool HelpFileHasBeenDisplayed = false;

            /// <summary>
            /// Set by -about, which prints only if none of the three information flags is set yet.
            /// </summary>
            public bool AboutHasBeenDisplayed = false;

            /// <summary>
            /// Set by -changelog, which checks only this flag, so a change log still prints after
            /// help or about has been shown.
            /// </summary>
            public bool ChangeLogHasBeenDisplayed = false;

            /// <summary>
            /// Set by -tprompt; Program then asks for options before the first test run and again
            /// after each run, until the user enters exit.
            /// </summary>
            public bool PromptForOptions = false;

            /// <summary>
            /// Collects the -tdir, -tpath, -rdir, -tconfig and report flags. InitializeAllLocals
            /// replaces the whole object, so read it through the handler rather than keeping an
            /// older reference across prompt rounds.
            /// </summary>
            public ConformanceReportOptions ConformanceReportOptions = new ConformanceReportOptions();

            /// <summary>
            /// Cleared by -nolevel2; Program then excludes level L2 tests from the suite it builds.
            /// </summary>
            public bool TestLevel2 = true;

            /// <summary>
            /// True after any information flag has printed; Program skips the conformance run for
            /// that round.
            /// </summary>
            public bool InformationHasBeenDisplayed { get { return HelpFileHasBeenDisplayed || AboutHasBeenDisplayed || ChangeLogHasBeenDisplayed; } }
        #endregion

        #region Constructor

        public BioCTS_AN_MRT_CLI_ArgHandler(Assembly callingAssembly) : base(callingAssembly) { }

        #endregion

        #region BioCTS Specific Methods
            
            /// <summary>
            /// These are relative names; InitializeDefaultPathsLocal joins each one with AppDir, so
            /// the default transaction directory is AppDir joined with testfiles.
            /// </summary>
            public virtual string DefaultConformanceResultsDirectory { get { return BioCtsMrtNames.ConformanceResultsOutputDirectoryName(Assembly.GetExecutingAssembly()); } }
            public virtual string DefaultConformanceTransactionsDirectory { get { return "testfiles"; } }

            ///
            /// <summary>
            /// Creates prompt to Handles the first batch of arguments passed to the program.
            /// </summary>
            ///
            public virtual bool HandlePrompt()
            {
                // Resetting before the read means an entered line builds on the defaults, not on
                // the previous round's options.
                InitializeAllLocals();

                string line;
                // Entering exit, in any letter case and with surrounding spaces ignored, returns
                // false, which ends Program's prompted loop.
                if (!PromptOptionsCheckForExit(out line)) return false;

                // Cleared only once, before the first line is parsed; the retry loop below does
                // not clear it again.
                HelpFileHasBeenDisplayed = false;

                // A line whose parsing throws has its message shown. The options are then reset
                // and the user is asked again, until a line parses or exit is entered.
                while (!HandleStringAsArguments(line))
                {
                    InitializeAllLocals();

                    if (!PromptOptionsCheckForExit(out line)) return false;
                }

                return true;
            }

        #endregion

        #region Initialize Methods

            /// <summary>
            /// Sets default file paths.
            /// </summary>
            public override void InitializeDefaultPaths()
            {
                // Base paths are set first, then the local results and transaction directories
                // derived from AppDir.
                base.InitializeDefaultPaths();
                InitializeDefaultPathsLocal();
            }

        #endregion

        #region Set Up Output Directories

            /// <summary>
            /// Set up all output directories: conformance results, showcase validation results and showcase generation results.
            /// </summary>
            public override void SetUpOutputDirectories()
            {
                // Base output directories are created first; the results directory is created only
                // when its path is non-empty.
                base.SetUpOutputDirectories();

                try
                {
                    if(!String.IsNullOrEmpty(ConformanceReportOptions.ConformanceResultsDir))
                        Directory.CreateDirectory(ConformanceReportOptions.ConformanceResultsDir);
                }
                catch (Exception e)
                {
                    // Any failure, such as an unwritable path, is shown, and BreakFromProgram
                    // makes Main return before the MRT files are read.
                    ConsoleOutput.DisplayError(e.Message);
                    BreakFromProgram = true;
                }
            }

        #endregion

        #region Argument Methods
            /// <summary>
            /// Handles the first batch of arguments passed to the program.
            /// </summary>
            protected virtual bool HandleStringAsArguments(string oneLine)
            {
                try
                {
                    int i = 0;

                    // Splits on spaces but keeps a double-quoted run together and strips its
                    // quotes, so -tdir "my tests" -qr gives the three tokens -tdir, my tests and
                    // -qr.
                    string[] args = (from Match m in Regex.Matches(oneLine, @"[\""].+?[\""]|[^ ]+") select m.Value.Trim('"')).ToArray();

                    // Any exception thrown while the tokens are handled is caught below and makes
                    // this method return false.
                    HandleAdditionalArguments(args, ref i);
                }
                catch (Exception e)
                {
                    ConsoleOutput.DisplayError(e.Message);
                    return false;
                }

                return true;
            }


            /// <summary>
            /// Handles additional AN_MRT_CLI arguments.
            /// </summary>
            /// <param name="args">List of all arguments passed.</param>
            /// <param name="idx">Current index of list.</param>
            protected override void HandleAdditionalArgument(string[] args, ref int idx)
            {
                // Returns at once for a null or empty token array, which is what a blank prompt
                // line produces.
                if (args == null || args.Length < 1) return;

                switch (args[idx])
                {
                    #region Conformance Options

                        case "-tdir":
                            {
                                // A flag that takes a value must not be the last token. The value
                                // is then consumed by pre-incrementing idx, which is passed by
                                // ref.
                                if (idx + 1 >= args.Length)
                                {
                                    ArgumentExceptions.ThrowMissingPathException(args[idx]);
                                }

                                ConformanceReportOptions.ConformanceTransactionsDir = args[++idx];

                                // Now that idx points at the value, args[idx - 1] is the flag name
                                // used in the error message.
                                if (!Directory.Exists(ConformanceReportOptions.ConformanceTransactionsDir))
                                    ArgumentExceptions.ThrowDirDoesNotExistException(ConformanceReportOptions.ConformanceTransactionsDir, args[idx - 1]);

                                // Choosing a directory drops files named by earlier -tpath flags:
                                // -tpath a.xml -tdir dir keeps only dir.
                                ConformanceReportOptions.ConformanceTransactionPaths = new List<String>();

                                break;
                            }

                        case "-tpath":
                            {
                                if (idx + 1 >= args.Length)
                                {
                                    ArgumentExceptions.ThrowMissingPathException(args[idx]);
                                }

                                string transactionFilePath = args[++idx];

                                if (!File.Exists(transactionFilePath))
                                    ArgumentExceptions.ThrowFileDoesNotExistException(transactionFilePath, args[idx - 1]);

                                ConformanceReportOptions.ConformanceTransactionPaths.Add(transactionFilePath);

                                // A file likewise clears the directory, so -tdir dir -tpath a.xml
                                // keeps only a.xml, while repeated -tpath flags accumulate.
                                ConformanceReportOptions.ConformanceTransactionsDir = String.Empty;

                                break;
                            }

                        case "-rdir":
                            {
                                if (idx + 1 >= args.Length)
                                {
                                    ArgumentExceptions.ThrowMissingPathException(args[idx]);
                                }

                                ConformanceReportOptions.ConformanceResultsDir = args[++idx];

                                // Unlike -tdir, existence is not required here, because
                                // SetUpOutputDirectories creates the results directory later.
                                if (!FileIO.IsValidDirectoryPath(ConformanceReportOptions.ConformanceResultsDir))
                                    ArgumentExceptions.ThrowInvalidPathException(ConformanceReportOptions.ConformanceResultsDir, args[idx - 1], true);

                                break;
                            }

                        case "-nolevel2":
                            {
                                TestLevel2 = false;
                                break;
                            }

                        case "-qr":
                            {
                                // SetFinalSettings also clears this when QuietAllOutput is set.
                                ConformanceReportOptions.OpenConformanceDir = false;
                                break;
                            }

                        case "-notext":
                            {
                                ConformanceReportOptions.OutputReportText = false;
                                break;
                            }

                        case "-noxml":
                            {
                                ConformanceReportOptions.OutputReportXml = false;
                                break;
                            }

                        case "-norsum":
                            {
                                ConformanceReportOptions.OutputReportSummary = false;
                                break;
                            }

                        case "-f":
                            {
                                // Lets Program go on to the conformance tests even when the MRT
                                // files had errors.
                                ConformanceReportOptions.ForceConformanceTests = true;
                                break;
                            }

                        case "-tprompt":
                            {
                                PromptForOptions = true;
                                break;
                            }

                        case "-tconfig":
                            {
                                if(idx + 1 >= args.Length)
                                {
                                    ArgumentExceptions.ThrowMissingConfigNameException(args[idx], 1);
                                    break;
                                }

                                string configPath = args[++idx];

                                // The list is created on first use, and a repeated path is stored
                                // once: -tconfig a -tconfig b -tconfig a gives a and b.
                                if (ConformanceReportOptions.ConfigurationsToTestAgainst == null)
                                    ConformanceReportOptions.ConfigurationsToTestAgainst = new List<string> { configPath };
                                else if (!ConformanceReportOptions.ConfigurationsToTestAgainst.Contains(configPath))
                                    ConformanceReportOptions.ConfigurationsToTestAgainst.Add(configPath);

                                break;
                            }

                    #endregion
                
                    #region Information Options

                        case "-help":
                        case "-h":
                            {
                                // Help does not set BreakFromProgram, so the program carries on,
                                // but InformationHasBeenDisplayed makes Program skip that round's
                                // tests.
                                if (HelpFileHasBeenDisplayed) break;

                                ConsoleOutput.DisplayFile(HelpFilePath);

                                HelpFileHasBeenDisplayed = true;

                                break;
                            }

                        case "-about":
                            {
                                // Suppressed if help, about or the change log has already printed;
                                // otherwise the text prints and BreakFromProgram is set.
                                if (InformationHasBeenDisplayed) break;

                                ConsoleOutput.DisplayMessageNoWait(AboutMessage);

                                AboutHasBeenDisplayed = true;

                                BreakFromProgram = true;

                                break;
                            }

                        case "-changelog":
                            {
                                if (ChangeLogHasBeenDisplayed) break;

                                ConsoleOutput.DisplayMessageNoWait(ChangeLog);

                                ChangeLogHasBeenDisplayed = true;

                                BreakFromProgram = true;

                                break;
                            }

                    #endregion
                    default:
                        {
                            // Any token not matched above, including a stray value without its
                            // flag, is reported together with its position idx.
                            ArgumentExceptions.ThrowInvalidParameterException(args[idx], idx);
                            break;
                        }
                }
            }

            /// <summary>
            /// Rebuilt on every read as titled sections for application info, contributors, contact
            /// and disclaimer, filled from embedded resources.
            /// </summary>
            protected string AboutMessage
            {
                get
                {
                    StringBuilder sb = new StringBuilder();

                    sb.AppendLine(StringMarkup.LineBreakTitleBetween("APPLICATION INFO"));
                
                    FileIO.ApplicationNameAndVersion(sb);

                    sb.AppendLine();
                
                    sb.AppendLine(StringMarkup.LineBreakTitleBetween("CONTRIBUTORS"));
                
                    sb.AppendLine(Properties.Resources.contributors);

                    sb.AppendLine();
                
                    sb.AppendLine(StringMarkup.LineBreakTitleBetween("CONTACT"));

                    sb.AppendLine(Properties.Resources.contact);

                    sb.AppendLine();
                
                    sb.AppendLine(StringMarkup.LineBreakTitleBetween("DISCLAIMER"));
                
                    sb.AppendLine(Properties.Resources.disclaimer);
                
                    return sb.ToString();
                }
            }

            /// <summary>
            /// The application name and version, followed by the change log resource text.
            /// </summary>
            protected string ChangeLog
            {
                get
                {
                    StringBuilder sb = new StringBuilder();

                    sb.AppendLine(StringMarkup.LineBreakTitleBetween("APPLICATION INFO"));

                    FileIO.ApplicationNameAndVersion(sb);

                    sb.AppendLine();

                    sb.AppendLine(Properties.Resources.BioCTS_AN_MRT_Changelog);

                    return sb.ToString();
                }
            }

        #endregion

        #region Outer Case Methods

        /// <summary>
        /// Sets default values of options and settings.
        /// </summary>
            protected override void SetDefaultValues()
        {
            // Local defaults are applied after the base ones, so they are the values left in
            // place.
            base.SetDefaultValues();

            SetDefaultValuesLocal();
        }

            protected override void SetFinalSettings()
            {
                base.SetFinalSettings();
                // Quiet mode turns off opening the results directory whether or not -qr was given.
                if(QuietAllOutput)
                    ConformanceReportOptions.OpenConformanceDir = false;
            }

            #region Local Methods

                protected void InitializeAllLocals()
        {
            // A new options object discards everything set in the previous round, including -tpath
            // files and -tconfig names, before defaults and paths are applied again.
            ConformanceReportOptions = new ConformanceReportOptions();

            SetDefaultValuesLocal();

            InitializeDefaultPathsLocal();
        }

                protected void InitializeDefaultPathsLocal()
                {
                    //Save config file path to be the same as current src app
                    string originalConfigFilePath = ConfigFilePath;
                    // A config path the user chose must survive the base reset below, so the path
                    // and its flag are saved first and the path is restored if it was user
                    // defined.
                    bool originalConfigFileUserDefined = ConfigFileUserDefined;


                    base.InitializeDefaultPaths();

                    if (originalConfigFileUserDefined)
                    {
                        ConfigFilePath = originalConfigFilePath;
                    }

                    // Both conformance directories default to locations under AppDir.
                    ConformanceReportOptions.ConformanceResultsDir = FileIO.CombinePaths(AppDir, DefaultConformanceResultsDirectory);
                    ConformanceReportOptions.ConformanceTransactionsDir = FileIO.CombinePaths(AppDir, DefaultConformanceTransactionsDirectory);
                }

                protected void SetDefaultValuesLocal()
                {
                    // Console progress, level 2 tests, every report output and opening the results
                    // directory all start enabled, and -qr, -notext, -noxml, -norsum and -nolevel2
                    // switch them off.
                    ConsoleProgress = true;

                    TestLevel2 = true;

                    ConformanceReportOptions.OpenConformanceDir = true;
                    ConformanceReportOptions.OutputReportText = true;
                    ConformanceReportOptions.OutputReportXml = true;
                    ConformanceReportOptions.OutputReportSummary = true;
                }

            #endregion

        #endregion

        #region Private Methods

        private bool PromptOptionsCheckForExit(out string oneLine, string promptMssg = null)
            {
                // A caller may pass its own prompt; otherwise the default text explains that enter
                // gives defaults and that exit quits.
                string mssg = promptMssg ?? "Please enter the conformance testing option flags, or hit enter for default settings. To exit, enter \"exit\".";

                Console.Write(mssg);

                // End of input returns null, which becomes an empty line rather than an exit.
                oneLine = Console.ReadLine() ?? String.Empty;

                // The input is trimmed and lower-cased first, so Exit or " EXIT " also ends the
                // prompt.
                return oneLine.Trim().ToLower() != "exit";

            }
        #endregion
    }

                        
}
