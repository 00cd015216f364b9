/*
 * Declares a transaction under test. It carries a configuration, processors for the
 * field-definition, lookup-code and record-type-description documents, a utility helper and its
 * records. Both methods return a bool and pass their found value back through an out parameter.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions
{
    public interface ITransactionMrt : IAnsiPelsalioTransaction, ITestTransaction
    {
        MrtConfig Config { get; }

        FieldDefinitionsDocumentProcessor FldDefinitionsProcessor { get; }

        LookupCodesDocumentProcessor LookupCodesProcessor { get; }

        RecordTypeDescDocumentProcessor RecordTypeDescProcessor { get; }

        TransactionMrtUtils TxMrtUtils { get; }

        /// <summary>
        /// Records are typed as the base IRecordMrt, so reaching the fields of a traditional record
        /// needs a cast to ITraditionalRecordMrt.
        /// </summary>
        List<IRecordMrt> MrtRecordList { get; }

        /// <summary>
        /// The field definition for TOT comes back through fldDef, and the bool reports the
        /// outcome; check it before using fldDef.
        /// </summary>
        bool GetFieldDefOfTOT(out FieldDef fldDef);

        /// <summary>
        /// The value comes back through tot, with the bool reporting the outcome.
        /// </summary>
        bool GetTypeOfTransaction(out string tot);
    }
}
