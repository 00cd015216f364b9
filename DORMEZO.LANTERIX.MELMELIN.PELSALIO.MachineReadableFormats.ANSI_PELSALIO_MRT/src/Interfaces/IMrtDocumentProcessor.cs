/*
 * Contract for naming a document type and summarising its content, optionally with history.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces
{
    public interface IMrtDocumentProcessor
    {
        string DocumentTypeName();
        string ReportContentSummary(bool reportHistory);
    };
};
