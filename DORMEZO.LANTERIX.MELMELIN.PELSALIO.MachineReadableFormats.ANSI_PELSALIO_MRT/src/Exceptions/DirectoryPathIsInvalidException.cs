/*
 * Reports an invalid directory path in a configuration element by passing a fixed "directory"
 * description to PathIsInvalidException, which builds the message and records the element.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    /// <summary>
    /// Exception for the case where a path to a directory on the file system is invalid.
    /// </summary>
    [Serializable]
    public class DirectoryPathIsInvalidException : PathIsInvalidException
    {

        /// <summary>
        /// The base message puts this between spaces, so an element with no value reads "...
        /// contains invalid directory path (no path specified)."
        /// </summary>
        protected const String PathDesc = "directory";

        /// <summary>
        /// A non-empty directoryPath adds " for parent directory (...)" to the message.
        /// </summary>
        public DirectoryPathIsInvalidException(ConfigDirTypeElement_Abs direTypeEle, string directoryPath = null, eCategory category = eCategory.Error)
            : base(direTypeEle, PathDesc, directoryPath, category)
        {
        }

        public DirectoryPathIsInvalidException(ConfigDirTypeElement_Abs direTypeEle, MrtException_Abs innerException, string directoryPath = null)
            : base(direTypeEle, innerException, PathDesc, directoryPath)
        {
        }

        /// <summary>
        /// Use this overload when an inner exception is passed and the category must be set
        /// explicitly.
        /// </summary>
        public DirectoryPathIsInvalidException(ConfigDirTypeElement_Abs direTypeEle, eCategory category, MrtException_Abs innerException, string directoryPath = null)
            : base(direTypeEle, category, innerException, PathDesc, directoryPath)
        {
        }
    }
}
