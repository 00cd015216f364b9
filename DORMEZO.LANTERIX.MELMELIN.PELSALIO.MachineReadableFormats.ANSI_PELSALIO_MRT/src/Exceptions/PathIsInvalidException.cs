using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    /// <summary>
    /// Exception for the case where a path / file on the file system is invalid.
    /// </summary>
    [Serializable]
    public class PathIsInvalidException : MrtException_Abs
    {
        private readonly ConfigPathTypeElement_Abs _element;

        public PathIsInvalidException(ConfigPathTypeElement_Abs pathTypeEle, string directoryPath = null, eCategory category = eCategory.Error)
            : base(BuildMessage(pathTypeEle, null, directoryPath), category)
        {
            _element = pathTypeEle;
        }

        /// <summary>
        /// This overload and the first one both accept (element, string) with optional rest, so a
        /// call with one string argument resolves to the first, which treats that string as the
        /// directory path, not the description.
        /// </summary>
        public PathIsInvalidException(ConfigPathTypeElement_Abs pathTypeEle, string pathDesc = null, string directoryPath = null, eCategory category = eCategory.Error)
            : base(BuildMessage(pathTypeEle, pathDesc, directoryPath), category)
        {
            _element = pathTypeEle;
        }

        /// <summary>
        /// The category is left to the base constructor taking only an inner exception.
        /// </summary>
        public PathIsInvalidException(ConfigPathTypeElement_Abs pathTypeEle, MrtException_Abs innerException, string pathDesc = null, string directoryPath = null)
            : base(BuildMessage(pathTypeEle, pathDesc, directoryPath), innerException)
        {
            _element = pathTypeEle;
        }

        public PathIsInvalidException(ConfigPathTypeElement_Abs pathTypeEle, eCategory category, MrtException_Abs innerException, string pathDesc = null, string directoryPath = null)
            : base(BuildMessage(pathTypeEle, pathDesc, directoryPath), category, innerException)
        {
            _element = pathTypeEle;
        }

        /// <summary>
        /// Override to return back to the parent MrtDocument entities with which this error is associated.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                return new List<IMrtEntity>
                    {
                        _element
                    };
            }
        }

        /// <summary>
        /// Builder for the MRT exception message.
        /// </summary>
        /// <param name="pathTypeEle">Element being evaluated.</param>
        /// <param name="pathTypeDesc">Type of path being evaluated (blank for new directory, otherwise postscript for message name).</param>
        /// <param name="directoryPath">Path to the directory if this path is a file.</param>
        /// <returns>Message.</returns>
        public static string BuildMessage(ConfigPathTypeElement_Abs pathTypeEle, string pathTypeDesc = null, string directoryPath = null)
        {
            // The element is cast to MrtElement_Abs for the name and location, so path elements
            // must derive from it.
            string nameLoc = MrtExceptionUtils.NameAndLocation((MrtElement_Abs)pathTypeEle);
            // A null element or an empty Value reports "no path specified" instead of throwing.
            string path = pathTypeEle == null || string.IsNullOrEmpty(pathTypeEle.Value) ? "no path specified" : pathTypeEle.Value;
            string addDir = string.IsNullOrEmpty(directoryPath) ? string.Empty : string.Format(" for parent directory ({0})", directoryPath);
            // The description is wrapped in spaces so the words stay separated either way, for
            // example "contains invalid directory path (x)." or, with no description, "contains
            // invalid path (x).".
            return string.Format("{0} contains invalid{1}path ({2}){3}.", nameLoc, string.IsNullOrEmpty(pathTypeDesc) ? " " : string.Format(" {0} ", pathTypeDesc), path, addDir);
        }
    }
}
