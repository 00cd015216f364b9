/*
 * Reads a one-byte representation number and checks that it lies in the inclusive range 0 to 15.
 * The result is labelled only Value, without an assertion id from ISO_IEC_19794_4, unlike the
 * range checks in the neighbouring fields. An override set through OverrideData skips the check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class RepresentationNumber : Binary.Classes.Field
    {
        public RepresentationNumber()
        {
            FieldName = "Representation Number";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.ConditionalOk;
        }

        public RepresentationNumber(byte[] data, ulong index) : this()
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
            return AssertTest.InclusiveRange(eLevel.Shall, "Value",
                Data, 0u, 15u, false);
        }
    }
}
