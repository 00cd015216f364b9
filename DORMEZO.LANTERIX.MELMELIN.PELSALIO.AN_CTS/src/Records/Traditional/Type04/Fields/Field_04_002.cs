/*
 * Builds a binary field from one byte of the record data at the given index. Test checks it as a
 * binary value of exactly one character, ranging from 0 to 99.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04.Fields
{
    public class Field_04_002 : BinaryField
    {
        /// <summary>
        /// Number of bytes taken from the record data for this field.
        /// </summary>
        private const uint maxLength = 1;

        public Field_04_002() { }

        public Field_04_002(IList<byte> data, uint index)
        {
            ContentDescription = "Information Designation Character";
            Mnemonic = "IDC";
            RecordType = 4;
            FieldNumber = 2;
            CondCode = eCondition.Mandatory;

            Data = ByteUtilities.SubSection(data, index, maxLength, false);
            // A fresh, empty results list lets Test add to it directly.
            Results = new List<Result>();
        }

        #region Overrides of Field

        public override void Test()
        {
            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary, null));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1, true));
            // The casts make both bounds uint.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, (uint) 0, (uint) 99, true));
        }

        #endregion
    }
}
