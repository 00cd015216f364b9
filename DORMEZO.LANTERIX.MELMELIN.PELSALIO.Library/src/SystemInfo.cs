using System;
using System.IO;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Facts about the system the suite runs on.
    /// </summary>
    public static class SystemInfo
    {
        /// <summary>
        /// Device names Windows reserves in every directory, with or without an extension.
        /// </summary>
        private static readonly string[] ReservedDosNames =
        {
            "CON", "PRN", "AUX", "NUL",
            "COM1", "COM2", "COM3", "COM4", "COM5", "COM6", "COM7", "COM8", "COM9",
            "LPT1", "LPT2", "LPT3", "LPT4", "LPT5", "LPT6", "LPT7", "LPT8", "LPT9"
        };

        public static bool OsIsWindows()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT
                   || Environment.OSVersion.Platform == PlatformID.Win32Windows;
        }

        /// <summary>
        /// True when any part of the path, without its extension, is a reserved DOS device name
        /// such as CON or LPT1 (case-insensitive).
        /// </summary>
        public static bool PathContainsReservedDOSNames(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var parts = path.Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Select(part => part.Split('.')[0].Trim())
                        .Any(name => ReservedDosNames.Contains(name, StringComparer.OrdinalIgnoreCase));
        }
    }
}
