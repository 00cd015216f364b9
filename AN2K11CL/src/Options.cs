using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AN2K11CL
{
    /// <summary>
    /// Global flag state read throughout the program. Every property is null until Initialize runs.
    /// </summary>
    public static class Options
    {
        #region Public Static Properties

        /// <summary>
        /// The flag pertaining to generation of a log file in Text.
        /// </summary>
        public static Flag GenerateTextLog { get; set; }

        /// <summary>
        /// The flag pertaining to generation of a log file as XML.
        /// </summary>
        public static Flag GenerateXmlLog { get; set; }

        /// <summary>
        /// The flag pertaining to performing a recursive search through a directory.
        /// </summary>
        public static Flag RecursiveDirectorySearch { get; set; }

        /// <summary>
        /// The flag pertaining to display of help.
        /// </summary>
        public static Flag DisplayHelp { get; set; }

        /// <summary>
        /// The flag pertaining to sorting of logs into Pass and Fail directories.
        /// </summary>
        public static Flag SortLogFolders { get; set; }

        /// <summary>
        /// The flag pertaining to Sorting and Processing of Transactions into Pass and Fail directories.
        /// </summary>
        public static Flag CopyAndSortInputTransactions { get; set; }

        /// <summary>
        /// The flag pertaining to Forcing the output directory creation if it does not exist.
        /// </summary>
        public static Flag ForceOutputDirectoryCreation { get; set; }

        #endregion

        #region Public Method

        /// <summary>
        /// Initializes the specified arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public static void Initialize(string[] args)
        {
            // Each call builds fresh Flag objects, so settings from an earlier call are discarded.
            GenerateTextLog = new Flag("-t", "Generates a text log upon running.");
            GenerateXmlLog = new Flag("-x", "Generates an XML log upon running.");
            RecursiveDirectorySearch = new Flag("-r", "Recursively searches directories for files to test.");
            ForceOutputDirectoryCreation = new Flag("-f", "Forces the creation of the output directory.");
            DisplayHelp = new Flag("-h", "Displays help.");
            SortLogFolders = new Flag("-o", "Sorts the log files into pass/fail directories.");
            CopyAndSortInputTransactions = new Flag("-c", "Copies and sorts the input files into pass/fail directories.");

            // Copied into a List so that SetFlagifPresent can use Contains.
            List<string> arrayOfArgs = new List<string>();
            arrayOfArgs.AddRange(args);
            AssignOptions(arrayOfArgs);
        }

        /// <summary>
        /// Sets the flagif present in the argument array.
        /// </summary>
        /// <param name="flag">The flag to set.</param>
        /// <param name="args">The list of arguments.</param>
        private static void SetFlagifPresent(Flag flag, List<string> args)
        {
            // Exact, case-sensitive match on a whole argument. "-T" or combined "-tx" is not
            // recognised, and a path argument equal to a flag name would also set it.
            flag.Enabled = args.Contains(flag.Name);
        }

        /// <summary>
        /// Assigns the options contained in the List of string arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        private static void AssignOptions(List<string> args)
        {
            // Each flag is set independently, so the order of these calls has no effect.
            SetFlagifPresent(GenerateTextLog, args);
            SetFlagifPresent(GenerateXmlLog, args);
            SetFlagifPresent(RecursiveDirectorySearch, args);
            SetFlagifPresent(DisplayHelp, args);
            SetFlagifPresent(SortLogFolders, args);
            SetFlagifPresent(CopyAndSortInputTransactions, args);
            SetFlagifPresent(ForceOutputDirectoryCreation, args);
        }

        /// <summary>
        /// Returns a Summary of Command Line Options.
        /// </summary>
        /// <returns>Summary of Command Line Options.</returns>
        public static string Summary()
        {
            // Sets the order in which flags appear in the help text.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GenerateTextLog.ToString());
            sb.AppendLine(GenerateXmlLog.ToString());
            sb.AppendLine(RecursiveDirectorySearch.ToString());
            sb.AppendLine(ForceOutputDirectoryCreation.ToString());
            sb.AppendLine(DisplayHelp.ToString());
            sb.AppendLine(SortLogFolders.ToString());
            sb.AppendLine(CopyAndSortInputTransactions.ToString());
            return sb.ToString();
        }
        /// <summary>
        /// Printed at the start of an argument-mode run, one line per flag, e.g. "-t Enabled
        /// Status: True".
        /// </summary>
        public static string DisplayOptionStatus()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Optional Flag Statuses:");
            sb.AppendLine(string.Format("{0} Enabled Status: {1}", GenerateTextLog.Name, GenerateTextLog.Enabled));
            sb.AppendLine(string.Format("{0} Enabled Status: {1}", GenerateXmlLog.Name, GenerateXmlLog.Enabled));
            sb.AppendLine(string.Format("{0} Enabled Status: {1}", RecursiveDirectorySearch.Name, RecursiveDirectorySearch.Enabled));
            sb.AppendLine(string.Format("{0} Enabled Status: {1}", ForceOutputDirectoryCreation.Name, ForceOutputDirectoryCreation.Enabled));
            sb.AppendLine(string.Format("{0} Enabled Status: {1}", DisplayHelp.Name, DisplayHelp.Enabled));
            sb.AppendLine(string.Format("{0} Enabled Status: {1}", SortLogFolders.Name, SortLogFolders.Enabled));
            sb.AppendLine(string.Format("{0} Enabled Status: {1}", CopyAndSortInputTransactions.Name, CopyAndSortInputTransactions.Enabled));
            return sb.ToString();
        }
        #endregion

    }
}
