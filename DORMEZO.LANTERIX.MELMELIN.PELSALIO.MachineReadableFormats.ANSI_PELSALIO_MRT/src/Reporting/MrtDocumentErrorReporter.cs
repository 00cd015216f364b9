/*
 * Builds error reports for one MRT document: the intro names the document's type and location, and
 * the body comes from the inherited ReportErrors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using System;
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Reporting
{
    [Serializable]
    public class MrtDocumentErrorReporter : MrtErrorReporter_Abs
    {
        public MrtDocumentErrorReporter(MrtDocument_Abs document)
        {
            Document = document;
        }
        public MrtDocument_Abs Document { get; protected set; }

        protected override string ReportBody(bool reportIfNoErrors = false)
        {
            // The caller's reportIfNoErrors flag passes through unchanged, with null as the second
            // argument.
            return ReportErrors(reportIfNoErrors, null);
        }

        protected override string ReportIntro()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(String.Format("Document Type: {0}", Document.ExpectedName));
            // Append rather than AppendLine, so the intro ends without a trailing newline.
            builder.Append(String.Format("Document Location: {0}", Document.DocumentPath));
            return builder.ToString();
        }
    }
}
