using System.Diagnostics;
using System.IO;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations
{
    /// <summary>
    /// Helper class for file explorer operations
    /// </summary>
    public static class FileExplorer
    {
        /// <summary>
        /// Opens the folder containing the specified file
        /// </summary>
        /// <param name="filePath">Path to the file</param>
        /// <returns>True if successful</returns>
        public static bool OpenContainingFolder(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return false;

            try
            {
                var directory = Path.GetDirectoryName(filePath);

                if (string.IsNullOrEmpty(directory))
                    return false;

                // Returns false if the folder vanished between the checks, because OpenFolder
                // checks that it exists again.
                return OpenFolder(directory);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the specified file with the default application
        /// </summary>
        /// <param name="filePath">Path to the file</param>
        /// <returns>True if successful</returns>
        public static bool OpenFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return false;

            try
            {
                // UseShellExecute is required so the shell opens the file with its associated
                // application; without it, .NET would try to run the file directly.
                Process.Start(new ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true
                });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the specified folder in File Explorer
        /// </summary>
        /// <param name="folderPath">Path to the folder</param>
        /// <returns>True if successful</returns>
        public static bool OpenFolder(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
                return false;

            try
            {
                // Starting a folder path through the shell opens it in File Explorer.
                Process.Start(new ProcessStartInfo
                {
                    FileName = folderPath,
                    UseShellExecute = true
                });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Selects a specific file in File Explorer
        /// </summary>
        /// <param name="filePath">Path to the file to select</param>
        /// <returns>True if successful</returns>
        public static bool SelectFileInExplorer(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return false;

            try
            {
                // This opens File Explorer with the file selected
                Process.Start("explorer.exe", $"/select,\"{filePath}\"");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
