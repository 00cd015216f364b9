/*
 * Reports an XML document that has the same root element more than once, and carries that document
 * as the exception's only related entity. Each constructor builds the message from the document
 * before storing it. The static message builder also handles a null document.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.Utils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    [Serializable]
    public class XmlDocumentContainsDuplicateRootElementException : MrtException_Abs
    {
        private MrtDocumentXml_Abs doc;

        //C'tor s

        public XmlDocumentContainsDuplicateRootElementException(MrtDocumentXml_Abs doc) : 
            base(XmlDocumentContainsDuplicateRootElementException.BuildMessage(doc), MrtException_Abs.eCategory.Error)
        {
            // This is stored only after the base constructor has run, so BuildMessage must be
            // static and cannot read this field.
            this.Document = doc;
        }
        public XmlDocumentContainsDuplicateRootElementException(MrtDocumentXml_Abs doc, MrtException_Abs innerException)
            : base(XmlDocumentContainsDuplicateRootElementException.BuildMessage(doc), innerException)
        {
            this.Document = doc;
        }

        // Props
        // ...From Interface IMrtException

        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // A new list is built on each read, and a null Document gives a list holding one
                // null entry.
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
                return "Unspecified Document has one or more duplicate Root Elements.";
            else
            {
                String sDocPath = String.Format("({0})", MrtExceptionUtils.DocumentPath(doc));
                String sValue = doc.RootElementName;
                // For example, with a path of a/b and a root name of Root, the text is: Document
                // (a/b) has one or more duplicate Root Root Elements.
                return String.Format("Document {0} has one or more duplicate {1} Root Elements.", sDocPath, sValue);
            }
        }
    }
}
