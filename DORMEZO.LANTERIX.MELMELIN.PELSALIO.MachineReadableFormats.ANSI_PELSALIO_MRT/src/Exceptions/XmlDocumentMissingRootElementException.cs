/*
 * Reports an XML document that lacks its expected root element, and keeps that document for
 * callers that inspect MrtEntities. Both constructors follow the same order: the message is built
 * statically from the document, the base constructor runs, and then the document is stored.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class XmlDocumentMissingRootElementException : MrtException_Abs
    {
        private MrtDocumentXml_Abs doc;

        //C'tor s

        public XmlDocumentMissingRootElementException(MrtDocumentXml_Abs doc) : 
            base(XmlDocumentMissingRootElementException.BuildMessage(doc), MrtException_Abs.eCategory.Error)
        {
            this.Document = doc;
        }
        /// <summary>
        /// Takes an inner exception but no category, so the category is left to that base
        /// constructor overload.
        /// </summary>
        public XmlDocumentMissingRootElementException(MrtDocumentXml_Abs doc, MrtException_Abs innerException)
            : base(XmlDocumentMissingRootElementException.BuildMessage(doc), innerException)
        {
            this.Document = doc;
        }

        // Props
        // ...From Interface IMrtException

        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // There is always one entry, the stored document, even when it is null.
                return new List<IMrtEntity>() { this.Document };
            }
        }

        #region Native Props

        public MrtDocumentXml_Abs Document
        {
            get { return this.doc; }
            protected set { this.doc = value; }
        }

        #endregion

        public static string BuildMessage(MrtDocumentXml_Abs doc)
        {
            if (doc == null)
                return "Unspecified Document is missing a valid Root Element.";
            else
            {
                // The path from MrtExceptionUtils is wrapped in parentheses before it goes into
                // the message.
                String sDocPath = String.Format("({0})", MrtExceptionUtils.DocumentPath(doc));
                String sValue = doc.RootElementName;
                // Here RootElementName names the element that is absent. With a path of x and a
                // name of Root, this reads: Document (x) is missing Root Element with name Root.
                return String.Format("Document {0} is missing Root Element with name {1}.", sDocPath, sValue);
            }
        }
    }
}
