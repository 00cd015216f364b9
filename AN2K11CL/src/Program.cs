using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AN2K11CL
{
    class Program
    {
        #region Private Fields

        /// <summary>
        /// Fixed once per process, so every result folder made in one run shares this name. Two
        /// runs started in the same second write into the same folder.
        /// </summary>
        private static readonly string TimeStamp = DateTime.Now.ToString("yyyy.MM.dd.HH.mm.ss");

        /// <summary>
        /// Search pattern for folder input only. A single file passed directly is processed
        /// whatever its extension. Because the extension has three characters, .NET also matches
        /// longer extensions that begin with "an2".
        /// </summary>
        private const string FileExtension = "*.an2";

        private const string OutputExtension = ".log";

        private const string SummaryFilename = "Summary.txt";
        private const string PassFolderName = "Pass";

        private const string FailFolderName = "Fail";

        private const string SortedInputFolderName = "SortedInput";

        /// <summary>
        /// Counters and path lists are static and only grow, so one process reports a single
        /// cumulative summary.
        /// </summary>
        private static uint _pass;

        private static uint _fail;

        /// <summary>
        /// Raised for every processed file, including results that are neither pass nor fail, so it
        /// can exceed _pass + _fail.
        /// </summary>
        private static uint _total;

        private static readonly List<string> PassingFilePaths = new List<string>();

        private static readonly List<string> FailingFilePaths = new List<string>();

        #endregion

        #region Private Properties

        private static string ExecutableName
        {
            get
            {
                // For the default domain this is the executable's file name, which the help and
                // usage text show.
                return AppDomain.CurrentDomain.FriendlyName;
            }
        }

        #endregion

        #region Public Driver Method

        /// <summary>
        /// Our entry point.
        /// </summary>
        /// <param name="args">The arguments.</param>
        private static void Main(string[] args)
        {
            // Options.Initialize must run before HandleArguments, because every flag property is
            // null until then.
            try
            {
                Help.ExecutableName = ExecutableName;
                Messages.DisplayTitle();
                Options.Initialize(args);
                HandleArguments(args);
            }
            catch (UnauthorizedAccessException)
            {
                // Any exception ends the run here, before the summary file is written.
                Messages.DisplayAuthorizationFailedMessage();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Written inside the timestamped output folder. Passing paths are listed first, then
        /// failing paths, in processing order.
        /// </summary>
        private static void WriteStatisticLog(string inputDir, string outputDir)
        {
            StringBuilder log = new StringBuilder();
            log.AppendLine(GenerateStatistics(inputDir, outputDir));
            log.AppendLine(string.Empty);
            log.AppendLine("Passing Files:");
            foreach (string s in PassingFilePaths)
            {
                log.AppendLine(s);
            }
            log.AppendLine();
            log.AppendLine("Failing Files:");
            foreach (string s in FailingFilePaths)
            {
                log.AppendLine(s);
            }

            FileIO.Write(Path.Combine(outputDir, SummaryFilename), log.ToString());
        }

        private static string GenerateStatistics(string inputDir, string outputDir)
        {
            StringBuilder outputLog = new StringBuilder();

            outputLog.AppendLine(string.Format("Total Number of Files Tested: {0}", _total));
            outputLog.AppendLine(string.Format("Total Number of Files Pass: {0}", _pass));
            outputLog.AppendLine(string.Format("Total Number of Files Fail: {0}", _fail));
            outputLog.AppendLine(string.Format("Location of Input File(s): {0}", inputDir));
            outputLog.AppendLine(string.Format("Location of Result Files: {0}", outputDir));
            return outputLog.ToString();
        }

        private static void DisplayStatistics(string inputDir, string outputDir)
        {
            Console.WriteLine(GenerateStatistics(inputDir, outputDir));
            Console.WriteLine(string.Empty);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Method to determine what the inputs are that were passed to the Main method.
        /// </summary>
        /// <param name="inputDir">Source of our data. Will be a directory of multiple files or a single file.</param>
        /// <param name="outputDir">Destination of our data. Will be a Directory.</param>
        private static void DirectoriesPassed(string inputDir, string outputDir)
        {
            if (Options.RecursiveDirectorySearch.Enabled)
            {
                ProcessCurrentFolderThenRecurse(inputDir, outputDir);
            }
            else
            {
                ProcessFilesAndOutput(inputDir, outputDir);
            }
        }
        private static void ForceCreateDirectoryIfEnabled(string outputDir)
        {
            if (Options.ForceOutputDirectoryCreation.Enabled)
            {
                // Creates the folder only when nothing exists at the path and the path is not
                // classed as a file.
                if (!(FileIO.FileOrDirectoryExists(outputDir)) && FileIO.DetermineType(outputDir) != FileIO.TypeOfInput.File)
                {
                    Directory.CreateDirectory(outputDir);
                }
            }
        }
        #region Help Option and Interactive Prompt

        /// <summary>
        /// Method to display the Help option and prompt the user for inputs. Will walk the user through I/O and generate appropriate logs.
        /// </summary>
        private static void InteractivePrompt()
        {
            var inputDir = string.Empty;
            var outputDir = string.Empty;
            string recursionOption = string.Empty;
            string textGenerationOption = string.Empty;
            string xmlGenerationOption = string.Empty;
            // Re-prompts until the input is recognised. A null from ReadLine (end of input)
            // becomes empty so that ToLower and the comparisons never see null.
            while (FileIO.DetermineType(inputDir) == FileIO.TypeOfInput.Unknown)
            {
                Console.Write("Please specify the input directory or file: ");
                inputDir = Console.ReadLine() ?? string.Empty;
            }

            while (FileIO.DetermineType(outputDir) != FileIO.TypeOfInput.Directory)
            {
                Console.Write("Please specify the output directory for Result Files: ");
                outputDir = Console.ReadLine() ?? string.Empty;
                // Case-insensitive text comparison only. Two spellings of the same folder (e.g.
                // with a trailing separator) are not caught.
                if (inputDir.ToLower() != outputDir.ToLower())
                    continue;
                Console.WriteLine("Input location cannot be the same as output location.");
                outputDir = string.Empty;
            }

            // Only the recursion answer is asked for. -o, -c and -f stay off in interactive mode.
            while (IsNotYandIsNotN(textGenerationOption))
            {
                Console.Write("Generate Text output logs? Y/N: ");
                textGenerationOption = Console.ReadLine() ?? string.Empty;
            }

            while (IsNotYandIsNotN(xmlGenerationOption))
            {
                Console.Write("Generate XML output logs? Y/N: ");
                xmlGenerationOption = Console.ReadLine() ?? string.Empty;
            }

            Options.GenerateTextLog.Enabled = textGenerationOption.ToLower() == "y";
            Options.GenerateXmlLog.Enabled = xmlGenerationOption.ToLower() == "y";

            // Made before the recursion question, so the timestamped folder exists even if the run
            // is then abandoned.
            outputDir = AddTimeStampAndCreateFolder(outputDir);

            if (FileIO.DetermineType(inputDir) == FileIO.TypeOfInput.Directory)
            {
                while (IsNotYandIsNotN(recursionOption))
                {
                    Console.Write("A Directory was the input source. Do you want to test all subfolders? Y/N: ");
                    recursionOption = Console.ReadLine() ?? string.Empty;
                }

                if (recursionOption.ToLower() == "y")
                {
                    Messages.DisplayStartTesting();
                    ProcessCurrentFolderThenRecurse(inputDir, outputDir);
                }
                else
                {
                    Messages.DisplayStartTesting();
                    ProcessFilesAndOutput(inputDir, outputDir);
                }
            }
            else
            {
                Messages.DisplayStartTesting();
                ProcessOneFile(inputDir, outputDir);
            }
            DisplayStatistics(inputDir, outputDir);
            WriteStatisticLog(inputDir, outputDir);
            Messages.DisplayFarewell();
            // Keeps the console window open until a key is pressed.
            Console.ReadKey();
        }

        private static bool IsNotYandIsNotN(string input)
        {
            // Case-insensitive but not trimmed, so " y" is rejected and asked again.
            return input.ToLower() != "y" && input.ToLower() != "n";
        }
        #endregion

        #region Argument Handlers
        /// <summary>
        /// Handles the arguments passed to the main method.
        /// </summary>
        /// <param name="args">Arguments to the main method.</param>
        private static void HandleArguments(string[] args)
        {
            // With no arguments, Initialize saw an empty list, so every flag starts off.
            if (args.Length == 0)
            {
                InteractivePrompt();
                return;
            }
            // -h anywhere in the arguments wins over everything else.
            if (Options.DisplayHelp.Enabled == true)
            {
                Help.DisplayHelpMessage(ExecutableName);
                return;
            }

            if (args.Length < 2)
            {
                Help.DisplayErrorMessage();
                return;
            }

            // Input and output are always the last two arguments. Flags may appear in any order
            // before them.
            string inputDir = args[args.Length - 2];
            FileIO.TypeOfInput typeOfInput = FileIO.DetermineType(inputDir);

            // Ensure the input exists.
            if (typeOfInput == FileIO.TypeOfInput.Unknown)
            {
                Console.WriteLine("Input Location Does not Exist.");
                Console.WriteLine(StringMarkup.SoftBreak);
                Help.DisplayErrorMessage();
                return;
            }

            string outputDir = args[args.Length - 1];

            // Runs before the type check, so -f can turn a missing output folder into a valid one.
            ForceCreateDirectoryIfEnabled(outputDir);
            FileIO.TypeOfInput typeOfOutput = FileIO.DetermineType(outputDir);

            if (typeOfOutput != FileIO.TypeOfInput.Directory)
            {
                Console.WriteLine("Output Directory Does not Exist. Please specify a valid output directory or use the -f Flag to force Output Directory creation.");
                Console.WriteLine(StringMarkup.SoftBreak);
                Help.DisplayErrorMessage();
                return;
            }

            if (inputDir.ToLower() == outputDir.ToLower())
            {
                Console.WriteLine("Input location cannot be the same as output location.");
                return;
            }
                
            // Results go into a timestamped subfolder. The checks above apply to the parent folder
            // given by the user.
            outputDir = AddTimeStampAndCreateFolder(outputDir);

            Messages.DisplayStartTesting();
            Console.WriteLine(Options.DisplayOptionStatus());

            if (typeOfInput == FileIO.TypeOfInput.Directory)
            {
                DirectoriesPassed(inputDir, outputDir);
            }
            else
            {
                FilePassed(inputDir, outputDir);
            }

            WriteStatisticLog(inputDir, outputDir);
            DisplayStatistics(inputDir, outputDir);
        }

        private static string AddTimeStampAndCreateFolder(string dest)
        {
            // CreateDirectory is a no-op when the folder already exists.
            var outputWithTimeStamp = Path.Combine(dest, TimeStamp);
            Directory.CreateDirectory(outputWithTimeStamp);

            return outputWithTimeStamp;
        }

        /// <summary>
        /// Method to Process the Files in the Current Directory, then Recursively process the Other Directories.
        /// </summary>
        /// <param name="source">The current source directory to look at.</param>
        /// <param name="dest">The output location of our logs.</param>
        private static void ProcessCurrentFolderThenRecurse(string source, string dest)
        {
            ProcessFilesAndOutput(source, dest);
            RecursiveProcessFilesAndOutput(source, dest);
        }

        /// <summary>
        /// Method to recursively search through directories to then in turn Process the Files and Output within.
        /// </summary>
        /// <param name="source">The location to search.</param>
        /// <param name="dest">The destination of our logfiles.</param>
        private static void RecursiveProcessFilesAndOutput(string source, string dest)
        {
            // Hidden subfolders are skipped, and with them their whole subtree. Every level writes
            // under the same dest, each file in a folder named from its own folder path.
            IEnumerable<string> directories = Directory.GetDirectories(source).Select(d => new {d, dInfo= new DirectoryInfo(d)}).Where(d => !((d.dInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)).Select(d => d.d);

            foreach (string directory in directories)
            {
                ProcessFilesAndOutput(directory, dest);
                RecursiveProcessFilesAndOutput(directory, dest);
            }
        }

        /// <summary>
        /// Method to walk a directory and process the files found there.
        /// </summary>
        /// <param name="source">The directory containing the files we wish to process.</param>
        /// <param name="dest">The destination of our resulting logfiles.</param>
        private static void ProcessFilesAndOutput(string source, string dest)
        {
            // Top-level files only. Depth is handled by RecursiveProcessFilesAndOutput.
            string[] inputFiles = Directory.GetFiles(source, FileExtension);

            foreach (var file in inputFiles)
            {
                ProcessOneFile(file, dest);
            }
        }

        private static void FilePassed(string inputFile, string outputDir)
        {
            ProcessOneFile(inputFile, outputDir);
        }
        #endregion

        #region Processing/Output Methods
        /// <summary>
        /// Processes the AN2K11 file and outputs to a text and Xml.
        /// </summary>
        /// <param name="source">The source file.</param>
        /// <param name="dest">The destination.</param>
        private static void ProcessOneFile(string source, string dest)
        {
            // A missing file is skipped silently and not counted.
            if (File.Exists(source) == false)
            {
                return;
            }

            string appendDirectoryName = string.Empty;

            FileInfo sourceFile = new FileInfo(source);
            byte[] binaryData = FileIO.Read(source);
            // Only the file name is kept, and log files are named from it. Equal names from
            // different subfolders still get separate logs, as the log folder below keeps the
            // input's folder path.
            AN2K11 an2k = new AN2K11(binaryData, null) { FilePath = sourceFile.Name };
            an2k.Process();
            // Any other result leaves appendDirectoryName empty. Logs and copies then land
            // directly in the per-file folder, and the file is counted only in _total.
            switch (an2k.OverallResult)
            {
                case DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult.Pass:
                    _pass++;
                    PassingFilePaths.Add(source);
                    appendDirectoryName = PassFolderName;
                    break;
                case DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eOverallResult.Fail:
                    _fail++;
                    FailingFilePaths.Add(source);
                    appendDirectoryName = FailFolderName;
                    break;
            }

            _total++;
            string outfile = FileIO.StripDirectoryAndFile(source);
            string outputSortedInputFolder = Path.Combine(dest, SortedInputFolderName, outfile);
            string outputWithPassFailSuffix = Path.Combine(dest, outfile, appendDirectoryName);

            // With -o, logs go to dest/<outfile>/Pass or dest/<outfile>/Fail. Otherwise they go to
            // dest/<outfile>.
            var log = Options.SortLogFolders.Enabled ? outputWithPassFailSuffix : Path.Combine(dest, outfile);
            Directory.CreateDirectory(log);

            if (Options.GenerateTextLog.Enabled)
            {
                // Text log name is the input name plus ".log", e.g. "a.an2" gives "a.an2.log".
                FileIO.Write(Path.Combine(log, an2k.FilePath + OutputExtension), an2k.ToString());
            }

            if (Options.GenerateXmlLog.Enabled)
            {
                FileIO.XmlOutput(an2k.FilePath, log, an2k, null);
            }

            if (Options.CopyAndSortInputTransactions.Enabled)
            {
                SortInputFiles(source, outputSortedInputFolder, appendDirectoryName);
            }

        }
        /// <summary>
        /// Adds and Sorts the Input File Data by Pass or Fail directory.
        /// </summary>
        /// <param name="file">The given Input File.</param>
        /// <param name="outputDir">The Directory where the Sorted files will be placed.</param>
        /// <param name="sortedFolderName">The Folder that defines if the data conformed to ANSI PELSALIO or not.</param>
        private static void SortInputFiles(string file, string outputDir, string sortedFolderName)
        {
            string outDir = Path.Combine(outputDir, sortedFolderName);
            Directory.CreateDirectory(outDir);
            string filePath = Path.Combine(outDir, FileIO.GetFileNameFromPath(file));
            // An existing target of the same name is replaced, as the log files are.
            File.Copy(file, filePath, true);
        }

        #endregion

        #endregion
    }
}
