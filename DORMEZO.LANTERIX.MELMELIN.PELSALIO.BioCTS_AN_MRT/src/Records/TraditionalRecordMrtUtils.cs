/*
 * Fills in display text and child-field metadata for a traditional record by looking up its record
 * type in tables held on the record's parent transaction. Each lookup step checks for a missing
 * transaction, processor or table entry and falls back to null or default text instead of
 * throwing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
using MetaData = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using FieldDef = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.FieldDef;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
    /// <summary>
    /// Helper methods for traditional records
    /// </summary>
    public class TraditionalRecordMrtUtils
    {
        protected readonly ITraditionalRecordMrt Rec;

        public TraditionalRecordMrtUtils(ITraditionalRecordMrt rec)
        {
            Rec = rec;
        }

        /// <summary>
        /// The parent transaction comes from the wrapped Rec, while the record type looked up comes
        /// from the rec argument. Returns null when the transaction, either definition helper, the
        /// record definition or the child info is missing. It also returns null when there are no
        /// conditional-code children, so a non-null result always has at least one.
        /// </summary>
        public MetaData.FieldDefChildInfo GetRecordChildInfo(ITraditionalRecordMrt rec)
        {
            if (Rec.ParentTransaction == null)
            {
                return null;
            }

            var tx = Rec.ParentTransaction;
            if (tx.FldDefinitionsProcessor == null || tx.FldDefReader == null)
            {
                return null;
            }

            FieldDef recordDef;
            if (!tx.FldDefinitionsProcessor.FieldDefsRecordsT.TryGetValue(rec.RecordType, out recordDef))
            {
                return null;
            }

            MetaData.FieldDefChildInfo childInfo;
            if (!tx.FldDefReader.GetRecChildFieldInfo(recordDef, out childInfo))
            {
                return null;
            }

            if (recordDef == null || childInfo.CondCodeChildren == null || childInfo.CondCodeChildren.Count == 0)
            {
                return null;
            }

            return childInfo;
        }

        /// <summary>
        /// Defaults are written first so every early return leaves "No Description" and "No
        /// Details". RecordDesc itself is assigned only when the record type is found in the linked
        /// descriptions.
        /// </summary>
        public void SetRecordDescription()
        {
            Rec.Description = "No Description";
            Rec.RecordDetails = "No Details";

            if (Rec.ParentTransaction == null)
            {
                return;
            }

            var tx = Rec.ParentTransaction;
            if (tx.RecordTypeDescProcessor == null || tx.RecordTypeDescProcessor.RecordDescsLinked == null)
            {
                return;
            }

            bool recDescFound = tx.RecordTypeDescProcessor.RecordDescsLinked.ContainsKey(Rec.RecordType);
            if (!recDescFound)
            {
                return;
            }

            Rec.RecordDesc = tx.RecordTypeDescProcessor.RecordDescsLinked[Rec.RecordType];
            Rec.Description = Rec.RecordDesc.Ele_RecordName.Value;
            Rec.RecordDetails = Rec.RecordDesc.Ele_RecordDescription.Value;
        }
    }
}
