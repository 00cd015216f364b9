/*
 * Provides helper operations on one MRT record: gathering field definitions through the record's
 * parent transaction, picking child info by record kind, and checking that field references name
 * the record's type. Work is handed to transaction, traditional-record or NIEM-record helpers, and
 * each method takes the record as an argument instead of reading the stored Rec field.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
    public class RecordMrtUtils
    {
        protected readonly IRecordMrt Rec;

        public RecordMrtUtils(IRecordMrt rec)
        {
            Rec = rec;
        }

        public List<FieldDef> GetAllFieldDefs(IRecordMrt rec,
            bool omitRecordFieldDefs = true, bool limitToThisRecord = true)
        {
            // When limitToThisRecord is false the type filter is null, so definitions are gathered
            // across the whole parent transaction.
            var recType = !limitToThisRecord ? null : (uint?)rec.RecordType;
            return new TransactionMrtUtils().GetAllFieldDefs(rec.ParentTx,
                omitRecordFieldDefs, recType);
        }
        public FieldDefChildInfo GetRecordChildInfo(IRecordMrt rec)
        {
            // The traditional kind is tested first, and a record of neither kind gets an empty
            // FieldDefChildInfo.
            var trad = rec as ITraditionalRecordMrt;
            if (trad != null)
            {
                return new TraditionalRecordMrtUtils(trad).GetRecordChildInfo(trad);
            }

            if (rec is INiemRecordMrt)
            {
                return new NiemRecordMrtUtils((INiemRecordMrt)rec).GetRecordChildInfo((INiemRecordMrt)rec);
            }

            return new FieldDefChildInfo();
        }

        public bool FieldDefsHaveSameParentRecord(IRecordMrt rec, IEnumerable<string> fDefs)
        {
            // The first reference whose record type differs returns false, and an empty sequence
            // returns true.
            foreach (var item in fDefs)
            {
                var fVals = new FieldRefDataHandler(item);
                fVals.PreparseData();
                if (fVals.ValueRecordType != rec.RecordType)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
