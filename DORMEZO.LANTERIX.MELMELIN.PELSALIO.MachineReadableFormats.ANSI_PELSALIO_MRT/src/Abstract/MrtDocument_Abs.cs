/*
 * Keeps the path of an MRT document with an error reporter bound to it, and throws
 * DocumentPathDoesNotExistException from the constructor when the path names no existing file.
 * Subclasses supply ExpectedName, and because this constructor runs first, derived constructors
 * only run once the file is known to exist.
 */
using System;
using System.IO;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract
{
    [Serializable]
    public abstract class MrtDocument_Abs : IMrtEntity
    {
        //--------------------------------------------------------------------------------
        // Abstract Properties
        //--------------------------------------------------------------------------------
        public abstract string ExpectedName { get; }

        //--------------------------------------------------------------------------------
        // Public Properties
        //--------------------------------------------------------------------------------
        public string DocumentPath { get; protected set; }
        public MrtDocumentErrorReporter ErrorLogger { get; protected set; }

        //--------------------------------------------------------------------------------
        // Constructors
        //--------------------------------------------------------------------------------
        protected MrtDocument_Abs(string documentPath)
        {
            // Set before the reporter and the check so DocumentPath is already filled in when this
            // instance is handed to them.
            DocumentPath = documentPath;
            ErrorLogger = new MrtDocumentErrorReporter(this);
            // File.Exists also returns false for a null, empty or inaccessible path, so those
            // throw too.
            if (File.Exists(DocumentPath)) { return; }
            throw new DocumentPathDoesNotExistException(this);
        }

        //--------------------------------------------------------------------------------
        // Public Methods
        //--------------------------------------------------------------------------------
        public string Location(bool shorten = false)
        {
            // Formatting is left to MrtMessages; shorten is passed through unchanged.
            return MrtMessages.DocumentPath(this, shorten);
        }        
    }
}
