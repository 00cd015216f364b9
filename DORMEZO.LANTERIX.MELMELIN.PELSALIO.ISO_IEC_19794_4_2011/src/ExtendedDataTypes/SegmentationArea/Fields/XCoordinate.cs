/*
 * Holds the two-byte X coordinate of a segmentation area, parsed from a buffer at an offset. Its
 * test records only an opaque result, so no coordinate value is rejected here.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class XCoordinate : Field
    {
        public XCoordinate()
        {
            FieldName = "X Coordinate";
            MaxLength = 2;
            MinLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.UnicodeCharacter;
        }

        /// <summary>
        /// this() sets the two-byte size before Parse reads at index.
        /// </summary>
        public XCoordinate(byte[] data, ulong index)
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
            // Unlike sibling fields, the assertion text is the bare label "Value" instead of a
            // formatted clause reference.
            return AssertTest.Opaque(Library.Enumerations.eLevel.Feature, "Value", "All Values Allowed.");
        }
    }
}
