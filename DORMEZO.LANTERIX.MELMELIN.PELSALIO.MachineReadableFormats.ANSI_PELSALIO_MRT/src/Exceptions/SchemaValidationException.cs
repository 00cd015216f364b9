/*
 * Wraps an XML document that failed schema validation in an Mrt exception; the message comes from
 * the document's validator, and the document is exposed directly and as the sole entity.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class SchemaValidationException : MrtException_Abs
    {
        private MrtDocumentXml_Abs document;

        /// <summary>
        /// doc must not be null, because doc.Validator is read while building the base message;
        /// this overload sets the Error category.
        /// </summary>
        public SchemaValidationException(MrtDocumentXml_Abs doc)
            : base(BuildMessage(doc.Validator), eCategory.Error)
        {
            this.Document = doc;
        }

        public SchemaValidationException(MrtDocumentXml_Abs doc, MrtException_Abs innerException)
            : base(BuildMessage(doc.Validator), innerException)
        {
            this.Document = doc;
        }

        /// <summary>
        /// Returns a new one-element list on each read.
        /// </summary>
        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                return new List<IMrtEntity> { this.Document };
            }
        }

        public MrtDocumentXml_Abs Document
        {
            get { return this.document; }
            protected set { this.document = value; }
        }

        public static string BuildMessage(Xml_Validator validator)
        {
            // A null validator gives a generic message; otherwise the validator's Xsd_Path is
            // appended.
            return (null == validator) ?
                ("Unspecified XML document did not validate against the XML Schema correctly.") :
                (string.Format("XML Schema Validation failed for the following XML Document: {0}", validator.Xsd_Path));
        }
    }
}
