/*
 * Reads one byte at a given offset of a binary record as a mandatory field. Test records a binary
 * character-type check, an exact length check and a check against a set of allowed codes built
 * from ranges and single values.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04.Fields
{
    public class Field_04_003 : BinaryField
    {
        /// <summary>
        /// Width in bytes. It is used both to cut the data and as the count that CharCountEquals
        /// expects.
        /// </summary>
        private const uint maxLength = 1;

        public Field_04_003()
        {
        }

        public Field_04_003(IList<byte> data, uint index)
        {
            ContentDescription = "Impression Type";
            Mnemonic = "IMP";
            RecordType = 4;
            FieldNumber = 3;
            CondCode = eCondition.Mandatory;
            // Takes maxLength bytes starting at index out of the record bytes.
            Data = ByteUtilities.SubSection(data, index, maxLength, false);
            Results = new List<Result>();
        }

        public override void Test()
        {
            // Test Character Type
            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary, null));
            // Test Character Count
            Results.Add(FieldLevelTests.CharCountEquals(this, maxLength, true));
            // Test Value
            var values = new List<uint>();
            // Joins the range from 0 to 3, the single value 8 and the range from 20 to 29 into one
            // set, so a byte of 8 passes and one of 5 fails.
            values.AddRange(ListUtilities.GetListFromRange(0, 3));
            values.Add(8);
            values.AddRange(ListUtilities.GetListFromRange(20, 29));
            Results.Add(FieldLevelTests.ValueMemberOf(this, values.ToArray(), true));
        }
    }
}
