/*
 * Reports an XML document whose root element is invalid, and exposes that document through
 * Document and as the single entry of MrtEntities. The static BuildMessage produces the message
 * inside the constructor initializer, before the document is assigned.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class XmlDocumentContainsInvalidRootElementException : MrtException_Abs
    {
        private MrtDocumentXml_Abs doc;

        //C'tor s

        public XmlDocumentContainsInvalidRootElementException(MrtDocumentXml_Abs doc) : 
            base(XmlDocumentContainsInvalidRootElementException.BuildMessage(doc), MrtException_Abs.eCategory.Error)
        {
            this.Document = doc;
        }
        /// <summary>
        /// This passes the inner exception to the base instead of a category, so the category comes
        /// from that base overload.
        /// </summary>
        public XmlDocumentContainsInvalidRootElementException(MrtDocumentXml_Abs doc, MrtException_Abs innerException)
            : base(XmlDocumentContainsInvalidRootElementException.BuildMessage(doc), innerException)
        {
            this.Document = doc;
        }

        // Props
        // ...From Interface IMrtException

        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                return new List<IMrtEntity>() { this.Document };
            }
        }

        #region Native Props

        public MrtDocumentXml_Abs Document
        {
            get { return this.doc; }
            // The protected setter keeps the document fixed for outside callers, while subclasses
            // may replace it.
            protected set { this.doc = value; }
        }

        #endregion

        public static string BuildMessage(MrtDocumentXml_Abs doc)
        {
            // A null document gets a fixed text instead of a path lookup, so the constructors
            // accept null without failing here.
            if (doc == null)
                return "Unspecified Document has an invalid Root Element.";
            else
            {
                String sDocPath = String.Format("({0})", MrtExceptionUtils.DocumentPath(doc));
                String sValue = doc.RootElementName;
                return String.Format("Document {0} has invalid {1} Root Element.", sDocPath, sValue);
            }
        }
    }
}
