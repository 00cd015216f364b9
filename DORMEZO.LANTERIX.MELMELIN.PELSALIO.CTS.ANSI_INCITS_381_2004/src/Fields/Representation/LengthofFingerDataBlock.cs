/*
 * Defines the four-byte length of one finger data block, tagged with the RepresentationLength
 * special type. After the base checks, Test adds a range check on the length unless an override is
 * set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation
{    
    public class LengthofFingerDataBlock : Field
    {
        public LengthofFingerDataBlock()
        {
            FieldName = "Length of Finger Data Block";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.RepresentationLength;
        }

        public LengthofFingerDataBlock(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            uint iMin = 15;
            // Both bounds sit 15 away from the ends of the unsigned range, so the accepted span is
            // 15 through 4294967280.
            uint iMax = uint.MaxValue - 15;
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, "Assertion 21: Value", Data, iMin, iMax);
        }
    }
}
