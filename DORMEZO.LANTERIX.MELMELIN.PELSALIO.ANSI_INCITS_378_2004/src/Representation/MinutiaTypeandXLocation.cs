/*
 * A two-byte minutia field that packs a type code into the top two bits and an X coordinate into
 * the low fourteen bits; only the type is tested here, while X is exposed for the record-level
 * image-width check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ANSI_INCITS_378_2004.Fields.Representation
{
    public class MinutiaTypeandXLocation : Field
    {
        public MinutiaTypeandXLocation() : base()
        {
            FieldName = "Minutia Type and X Location";
            MinLength = 2; MaxLength = 2;
            SpecialType = eSpecial.POINT;
        }

        public MinutiaTypeandXLocation(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        private uint MinutiaType
        {
            get
            {
                // For example, 0x4064 gives type 1 and X 0x0064 (100).
                return NumericValue >> 14;
            }
        }

        public uint X
        {
            get
            {
                return NumericValue & 0x00003FFF;
            }
        }

        public override void Test()
        {
            base.Test();

            // Override data skips the type check and leaves only the base checks.
            if (OverrideData != null) return;

            Results.Add(MinutiaTypeValue());
        }

        private Library.Classes.Result MinutiaTypeValue()
        {
            // Types 0, 1 and 2 pass; 3, the only other two-bit value, is outside the range.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Packet, "Assertion 19: Minutia Type Value", MinutiaType, 0u, 2u, false);
        }
    }
}
