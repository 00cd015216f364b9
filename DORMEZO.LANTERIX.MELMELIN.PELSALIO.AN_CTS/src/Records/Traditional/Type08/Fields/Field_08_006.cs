/*
 * Reads the two-byte binary Horizontal Line Length field of a Type-8 record from raw record bytes
 * at a given offset. Test reads the bytes as an unsigned number and passes it, along with the two
 * ranges 0–0 and 10–65535, to a multiple-range check.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08.Fields
{
    public class Field_08_006 : BinaryField
    {
        #region Constructors

        public Field_08_006() { }

        /// <summary>
        /// Record type and field number are set here directly, because this field is cut from raw
        /// bytes and not copied from an existing field.
        /// </summary>
        public Field_08_006(IList<byte> data, uint index)
        {
            ContentDescription = "Horizontal Line Length";

            Mnemonic = "HLL";
            RecordType = 8;
            FieldNumber = 6;
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;
            // Exactly two bytes are taken, starting at index.
            Data = ByteUtilities.SubSection(data, index, 2, false);
            Results = new List<Result>();
        }

        #endregion Constructors

        #region Methods

        public override void Test()
        {
            base.Test();

            // A two-byte value can reach at most 65535, so these ranges leave out only 1 through
            // 9; for example 0 and 12 each fall in a range, and 5 falls in neither.
            ValueRange range1 = new ValueRange(0, 0);
            ValueRange range2 = new ValueRange(10, 65535);
            List<ValueRange> exclusionRanges = new List<ValueRange> {range1, range2};

            uint value;
            ByteUtilities.UnsignedValue(Data, out value);
            // The last argument, false, goes to MemberOfMultipleRanges, and that method decides
            // what the flag means.
            Results.Add(AssertTest.MemberOfMultipleRanges(eLevel.FieldLevel, TestNameFormat("Value"), value, exclusionRanges, false));
        }

        #endregion Methods
    }
}
