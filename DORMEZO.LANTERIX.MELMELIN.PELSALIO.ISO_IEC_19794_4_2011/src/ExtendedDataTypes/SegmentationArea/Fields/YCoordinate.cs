/*
 * Reads a two-byte Y coordinate and records an opaque value result, since no value is excluded.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class YCoordinate : Field
    {
        public YCoordinate()
        {
            FieldName = "Y Coordinate";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Data;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name, the two-byte bounds and the
        /// data type before Parse fills Data.
        /// </summary>
        public YCoordinate(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // An override replaces even the opaque result, leaving only what base.Test records.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            return AssertTest.Opaque(eLevel.Assertion, "Value", "All Values Allowed.");
        }
    }
}
