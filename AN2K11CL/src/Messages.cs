using System;
using System.Text;

namespace AN2K11CL
{
    /// <summary>
    /// Console text only. Holds no state.
    /// </summary>
    public static class Messages
    {
        #region Public Static Method

        /// <summary>
        /// Displays the Title of the Program.
        /// </summary>
        public static void DisplayTitle()
        {
            StringBuilder returnString = new StringBuilder();
            returnString.AppendLine();
            returnString.AppendLine("*******************************************************************************");
            returnString.AppendLine("*                 BioCTS for AN-2011 Command Line Interface                   *");
            returnString.AppendLine("*******************************************************************************");
            returnString.AppendLine();
            Console.WriteLine(returnString.ToString());
        }

        /// <summary>
        /// Displays the Message that will start the Testing Process.
        /// </summary>
        public static void DisplayStartTesting()
        {
            Console.WriteLine("Begin Testing...");
        }

        /// <summary>
        /// Displays the Farewell Message.
        /// </summary>
        public static void DisplayFarewell()
        {
            // Write, not WriteLine, keeps the cursor on the prompt line before Console.ReadKey.
            Console.Write("Press any key to exit...");
        }

        /// <summary>
        /// Displays the Authorization Failed Message.
        /// </summary>
        public static void DisplayAuthorizationFailedMessage()
        {
            // Shown when Main catches UnauthorizedAccessException, after which the run ends.
            Console.WriteLine("Attempting to access a file/folder without proper permissions. Try running again with administrative privileges.");
        }

        #endregion
    }
}
