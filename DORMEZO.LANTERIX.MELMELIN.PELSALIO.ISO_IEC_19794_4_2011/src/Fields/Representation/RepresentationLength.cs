/*
 * Reads the four-byte representation length, typed as a binary int. After the base checks it adds
 * one range check with bounds 41 and 4294967279.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class RepresentationLength : Field
    {
        public RepresentationLength()
        {
            FieldName = "Representation Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = Binary.Enumerations.eSpecial.BinaryInt;
        }

        /// <summary>
        /// this() sets the four-byte size and binary type before Parse reads at index.
        /// </summary>
        public RepresentationLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // The assertion label is the bare text "Value", not a clause reference. A length of 40
            // falls below the lower bound, and 41 is the smallest value within it.
            return AssertTest.InclusiveRange(Library.Enumerations.eLevel.Feature, "Value", Data, 41u, 4294967279u, true);
        }
    }
}
