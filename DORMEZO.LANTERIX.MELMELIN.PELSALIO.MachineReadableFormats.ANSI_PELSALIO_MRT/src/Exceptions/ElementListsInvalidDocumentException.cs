using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    /// <summary>
    /// Exception for the case where a file element references an invalid document.
    /// </summary>
    [Serializable]
    public class ElementListsInvalidDocumentException : MrtException_Abs
    {

        private ConfigFileTypeElement_Abs filePathElement;

        /// <summary>
        /// Always an Error; the second overload defers the category to the base constructor taking
        /// an inner exception.
        /// </summary>
        public ElementListsInvalidDocumentException(ConfigFileTypeElement_Abs fileTypeElement)
            : base(BuildMessage(fileTypeElement), eCategory.Error)
        {
            FilePathElement = fileTypeElement;
        }

        public ElementListsInvalidDocumentException(ConfigFileTypeElement_Abs fileTypeElement, MrtException_Abs innerException)
            : base(BuildMessage(fileTypeElement), innerException)
        {
            FilePathElement = fileTypeElement;
        }

        /// <summary>
        /// Override to return back to the parent MrtDocument entities with which this error is associated.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // Only the file element is reported, not the document it points to.
                return new List<IMrtEntity>
                    {
                        FilePathElement
                    };
            }
        }

        /// <summary>
        /// File element referencing the invalid document.
        /// </summary>
        public ConfigFileTypeElement_Abs FilePathElement
        {
            get { return filePathElement; }
            protected set { filePathElement = value; }
        }

        /// <summary>
        /// Builder for the MRT exception message.
        /// </summary>
        /// <param name="fileTypeEle">Element being evaluated.</param>
        /// <returns>Message.</returns>
        public static string BuildMessage(ConfigFileTypeElement_Abs fileTypeEle)
        {
            // The element must derive from MrtElement_Abs for this cast to succeed.
            string nameLoc = MrtExceptionUtils.NameAndLocation((MrtElement_Abs)fileTypeEle);
            return string.Format("{0} references and invalid document.", nameLoc);
        }
    }
}
