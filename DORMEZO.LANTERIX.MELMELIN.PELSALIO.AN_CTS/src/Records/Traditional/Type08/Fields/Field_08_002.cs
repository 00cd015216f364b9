/*
 * Reads one byte at the given index and wraps it as the only information item of a single
 * subfield. Test then applies the base checks and a 0 to 99 range check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08.Fields
{
    public class Field_08_002 : BinaryField
    {
        public Field_08_002() { }

        public Field_08_002(IList<byte> data, uint index)
        {
            ContentDescription = "Information Designation Character";
            Mnemonic = "IDC";
            RecordType = 8;
            FieldNumber = 2;
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;

            // Exactly one byte is cut from the data at the index, so SubFields gets one subfield
            // holding one item.
            InformationItem item = new InformationItem(ByteUtilities.SubSection(data, index, 1, false));
            SubField subField = new SubField();
            subField.InformationItems.Add(item);
            SubFields = new List<SubField> {subField};
            // Starts an empty results list, which base.Test and the range check both add to.
            Results = new List<Result>();
        }

        #region Overrides of Field

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99, true));
        }

        #endregion
    }
}
