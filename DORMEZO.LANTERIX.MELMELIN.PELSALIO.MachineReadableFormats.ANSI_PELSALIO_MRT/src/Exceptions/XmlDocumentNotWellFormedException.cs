using System;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    /// <summary>
    /// Document Is Not Well Formed.
    /// </summary>
    [Serializable]
    public class XmlDocumentNotWellFormedException : MrtException_Abs
    {

        #region Constructors
        /// <summary>
        /// Construct an instance of XmlDocumentNotWellFormedException.
        /// </summary>
        /// <param name="doc">The document in question.</param>
        public XmlDocumentNotWellFormedException(MrtDocumentXml_Abs doc)
            : base(BuildMessage(doc), MrtException_Abs.eCategory.Error)
        {
            // Set only after the base constructor has run, so the message is built from the
            // parameter rather than from this property.
            Document = doc;
        }

        /// <summary>
        /// Construct an instance of XmlDocumentNotWellFormedException.
        /// </summary>
        /// <param name="doc">The document in question.</param>
        /// <param name="innerException">The exception to add to the list as the innerException.</param>
        public XmlDocumentNotWellFormedException(MrtDocumentXml_Abs doc, MrtException_Abs innerException)
            : base(BuildMessage(doc), innerException)
        {
            Document = doc;
        }
        #endregion

        /// <summary>
        /// List of objects marked invalid.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // A new list is built on every call, so callers may change it freely. A null
                // Document gives a list with one null entry, not an empty list.
                return new List<IMrtEntity> { Document };
            }
        }


        private MrtDocumentXml_Abs document = null;
        /// <summary>
        /// Document that is not well formed.
        /// </summary>
        public MrtDocumentXml_Abs Document
        {
            get { return document; }
            protected set { document = value; }
        }

        /// <summary>
        /// Builds a message for this exception.
        /// </summary>
        /// <param name="doc">The document that is not well formed.</param>
        /// <returns>String to use as the message.</returns>
        public static String BuildMessage(MrtDocumentXml_Abs doc)
        {
            // A null document is accepted and gives a generic message instead of throwing.
            if (doc == null)
            {
                return "Unspecified document is not well formed.";
            }
            else
            {
                // The path is wrapped in parentheses, so a path of a/b gives "Document (a/b) is
                // not well formed."
                String docPath = String.Format("({0})", MrtExceptionUtils.DocumentPath(doc));
                return String.Format("Document {0} is not well formed.", docPath);
            }
        }
    }
}
