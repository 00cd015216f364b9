using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Text;

namespace AN2K11CL
{
    /// <summary>
    /// Output depends on ExecutableName, which Main sets before anything else runs.
    /// </summary>
    public static class Help
    {
        #region Public Static Properties

        /// <summary>
        /// Gets or sets the name of the executable.
        /// </summary>
        /// <value>
        /// The name of the executable.
        /// </value>
        public static string ExecutableName { get; set; }

        #endregion

        #region Public Static Method

        /// <summary>
        /// Displays the help message.
        /// </summary>
        /// <param name="executableName">Name of the executable.</param>
        public static void DisplayHelpMessage(string executableName)
        {
            // Overwrites the property, so later messages use this name too.
            ExecutableName = executableName;
            // Options.Summary needs Options.Initialize to have run, or the flag properties are
            // still null.
            DisplayHelp_Options();
            DisplayHelp_Batch();
            DisplayHelp_Single();
        }

        /// <summary>
        /// Displays the Syntax information.
        /// </summary>
        private static void DisplaySyntax()
        {
            // The Console.WriteLine format overload fills {0} with the executable name.
            Console.WriteLine("Usage: {0} <Flags> <Input Directory> <Output Directory>", ExecutableName);
        }
        
        /// <summary>
        /// Displays the invalid format error message.
        /// </summary>
        public static void DisplayErrorMessage()
        {
            Console.WriteLine("Invalid Format.");
            DisplaySyntax();
            // Escaped backslashes print as C:\Source and C:\Destination.
            Console.WriteLine("Example: {0} C:\\Source C:\\Destination", ExecutableName);
        }
        #endregion

        /// <summary>
        /// Displays the help prompt.
        /// </summary>
        public static void HelpPrompt()
        {
            Console.WriteLine("Invalid syntax. See \"{0} -h\" for details.", ExecutableName);
        }

        /// <summary>
        /// Displays help that pertains to available options.
        /// </summary>
        private static void DisplayHelp_Options()
        {
            StringBuilder sbOpt = new StringBuilder();
            sbOpt.AppendLine("Options:");
            sbOpt.AppendLine(Options.Summary());
            sbOpt.AppendLine();
            Console.WriteLine(sbOpt.ToString());
        }

        /// <summary>
        /// Displays help that pertains to the use and syntax of Batch files.
        /// </summary>
        private static void DisplayHelp_Batch()
        {
            StringBuilder sbHelpB = new StringBuilder();
            sbHelpB.AppendLine("Batch File Syntax");
            sbHelpB.AppendLine();
            sbHelpB.AppendLine(string.Format("{0}Usage:", StringMarkup.SmallTab));
            // SmallTab twice gives the usage line a double indent under its heading.
            sbHelpB.AppendLine(string.Format("{0}{0}{1} <Flags> <Input Directory> <Output Directory>", StringMarkup.SmallTab, ExecutableName));
            sbHelpB.AppendLine();
            sbHelpB.AppendLine(string.Format("{0}Example:", StringMarkup.SmallTab));
            sbHelpB.AppendLine(string.Format("{0}{0}{1} -x -t C:\\In C:\\Out", StringMarkup.SmallTab, ExecutableName));
            sbHelpB.AppendLine();
            Console.WriteLine(sbHelpB.ToString());
        }
        /// <summary>
        /// Displays help that pertains to the use and syntax of a Single Transaction.
        /// </summary>
        private static void DisplayHelp_Single()
        {
            StringBuilder sbHelpS = new StringBuilder();
            sbHelpS.AppendLine("Single File Syntax");
            sbHelpS.AppendLine();
            sbHelpS.AppendLine(string.Format("{0}Usage:", StringMarkup.SmallTab));
            sbHelpS.AppendLine(string.Format("{0}{0}{1} <Flags> <Input File> <Output Directory>", StringMarkup.SmallTab, ExecutableName));
            sbHelpS.AppendLine();
            sbHelpS.AppendLine(string.Format("{0}Example:", StringMarkup.SmallTab));
            // Shows that a single file may be given in place of the input directory.
            sbHelpS.AppendLine(string.Format("{0}{0}{1} -x -t C:\\In\\01.bin C:\\Out", StringMarkup.SmallTab, ExecutableName));
            sbHelpS.AppendLine();
            Console.WriteLine(sbHelpS.ToString());
        }
    }
}
