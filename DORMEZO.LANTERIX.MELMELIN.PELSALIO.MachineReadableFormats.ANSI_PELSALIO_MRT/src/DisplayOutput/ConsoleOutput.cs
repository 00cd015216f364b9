/*
 * Writes messages, file contents, numbered menus and yes/no prompts to the console, and reads the
 * user's replies from standard input. Errors, warnings and the yes/no question go to the error
 * stream, and other text goes to standard output. Several methods can block on Console.ReadLine to
 * pause until Enter is pressed. WarnOfErrors builds on DisplayFileDetails to report where an error
 * log was written and how big it is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.DisplayOutput
{
    public static class ConsoleOutput
    {
        /// <summary>
        /// Writes to the error stream. With wait set, it blocks until a line is entered, and that
        /// line is discarded.
        /// </summary>
        public static void DisplayError(string message, bool wait = false)
        {
            Console.Error.WriteLine(message);
            if (wait)
                Console.ReadLine();
        }

        public static void DisplayFile(string path)
        {
            // A missing file is skipped silently rather than reported.
            if (!File.Exists(path))
                return;

            string fullPath = Path.GetFullPath(path);
            Console.WriteLine(File.ReadAllText(fullPath));
        }
        
        public static void DisplayFileDetails(string path, string title, bool error = false)
        {
            // FileInfo.Length throws when the file does not exist, so the path must name an
            // existing file.
            string message = string.Format("{0} Path: {1} - Size: {2} bytes", title, path, new FileInfo(path).Length);

            if (error)
            {
                Console.Error.WriteLine(message);
                return;
            }

            Console.WriteLine(message);
        }
        
        public static string DisplayMenuAndGetResponse(Dictionary<int, string> optionsMenu, 
                                                       bool multipleChoices = true, string descriptor = null)
        {
            Console.WriteLine();
            // With descriptor "files" and multipleChoices true this prints "Choose from the
            // following files (enter the number(s) separated by spaces):". With no descriptor and
            // multipleChoices false, both placeholders become empty strings.
            Console.WriteLine("Choose from the following {0}{1}:", descriptor == null ? string.Empty : descriptor + " ",
                                                                  multipleChoices ? "(enter the number(s) separated by spaces)" : string.Empty);
            Console.WriteLine();

            foreach (KeyValuePair<int, string> keyValuePair in optionsMenu)
            {
                Console.WriteLine("{0}. {1}", keyValuePair.Key, keyValuePair.Value);
            }

            Console.WriteLine();
            // The raw line is returned unparsed, so the caller must split and validate the chosen
            // numbers. It is null if input has ended.
            string response = Console.ReadLine();
            return response;
        }
        
        /// <summary>
        /// Unlike DisplayError, this waits for Enter by default.
        /// </summary>
        public static void DisplayMessage(string message, bool wait = true)
        {
            Console.WriteLine(message);
            if (wait)
                Console.ReadLine();
        }
        
        public static void DisplayMessageNoWait(string message)
        {
            DisplayMessage(message, false);
        }
        
        public static bool QueryUserYesNo(string yesNoQuestion)
        {
            bool response     = false;
            var  acceptedYes  = new List<string>() { "yes", "y" };
            var  acceptedNo   = new List<string>() { "no", "n" };
            bool questPending = false;

            // The question is repeated until the trimmed, lower-cased reply is yes, y, no or n.
            // Any other non-empty reply asks again.
            while (!questPending)
            {
                Console.Error.WriteLine(yesNoQuestion);
                string input = Console.ReadLine();

                // An empty reply, or null at end of input, leaves the method at once and counts as
                // no.
                if (string.IsNullOrEmpty(input))
                    return false;

                input = input.Trim().ToLowerInvariant();
                if (acceptedYes.Contains(input))
                {
                    response     = true;
                    questPending = true;
                }
                else if (acceptedNo.Contains(input))
                {
                    response     = false;
                    questPending = true;
                }
            }

            return response;
        }

        public static void WarnOfErrors(string errorPath, bool schemaValidationError = false)
        {
            Console.Error.WriteLine(schemaValidationError
                                        ? "One or more XML Schema Validation errors were detected in the MRT files."
                                        : "The MRT files passed XML Schema Validation, but one or more errors were detected. MRT elements with errors are ignored during processing.");
            Console.Error.WriteLine("Please see the error log file for additional details.");
            Console.Error.WriteLine();
            DisplayFileDetails(errorPath, "Error Log", true);
            Console.Error.WriteLine();
        }
    }
}
