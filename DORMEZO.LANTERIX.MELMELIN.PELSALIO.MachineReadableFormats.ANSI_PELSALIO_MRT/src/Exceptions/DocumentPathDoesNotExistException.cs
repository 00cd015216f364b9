/*
 * Signals that an MRT document's file path could not be found or accessed, keeping the document so
 * callers can read it through Document or as the single item in MrtEntities. Both constructors
 * build the message from the document before storing it.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions
{
    //Class is NOT sealed because it is intended to be sub-classed.
    [Serializable]
    public class DocumentPathDoesNotExistException : MrtException_Abs
    {
        // ReSharper disable once InconsistentNaming
        private MrtDocument_Abs document;

        public override List<IMrtEntity> MrtEntities
        {
            get
            {
                // A new one-item list is built on each read, so changes to it do not reach the
                // exception.
                return new List<IMrtEntity>
                {
                    Document
                };
            }
        }

        public MrtDocument_Abs Document
        {
            get { return document; }

            protected set { document = value; }
        }

        /// <summary>
        /// Static so constructors can call it inside the base initializer; yields "Invalid file
        /// path (&lt;path&gt;): the file could not be found or is inaccessible."
        /// </summary>
        public static string BuildMessage(MrtDocument_Abs doc)
        {
            return String.Format("{0} ({1}): {2}.", "Invalid file path",
                                 MrtMessages.DocumentPath(doc, false), "the file could not be found or is inaccessible");
        }

        /// <summary>
        /// Reports the failure with the Error category.
        /// </summary>
        public DocumentPathDoesNotExistException(MrtDocument_Abs doc)
            : base(BuildMessage(doc), eCategory.Error)
        {
            Document = doc;
        }

        /// <summary>
        /// Passes the inner exception to the base constructor instead of a category.
        /// </summary>
        public DocumentPathDoesNotExistException(MrtDocument_Abs doc, MrtException_Abs innerException)
            : base(BuildMessage(doc), innerException)
        {
            Document = doc;
        }
    }
}
