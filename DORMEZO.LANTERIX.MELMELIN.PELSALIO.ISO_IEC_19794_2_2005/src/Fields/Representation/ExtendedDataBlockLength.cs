/*
 * Models the two-byte field that gives the length of a view's extended data block, read from a
 * byte array at a given index. Testing runs the base checks and then, unless OverrideData is set,
 * adds one value result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.Fields.Representation
{
    public class ExtendedDataBlockLength : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public ExtendedDataBlockLength()
        {
            FieldName = "Extended Data Block Length";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.EXTENDEDDATABLOCKLENGTH;
        }

        public ExtendedDataBlockLength(Byte[] data, UInt64 index)
            : this()
        {
            // Chains to the parameterless constructor first, so the two-byte bounds and special
            // type are set before Parse reads from index.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // With OverrideData set, only the base checks are recorded and the value rule is
            // skipped.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            // A length of zero means no extended data block and passes; any other value is handed
            // with the raw Data bytes to GreaterThanEqual against 4.
            if (NumericValue == 0)
            {
                return new Result(eLevel.FIELD, "Value", eResult.OK, String.Format("No Extended Data Block Specified"));
            }
            else
                return AssertTest.GreaterThanEqual(eLevel.FIELD, "Value", Data, (UInt32)4);
        }
    }
}
