/*
 * Defines the third delta angle as a one-byte field with special type SA. The data constructor
 * parses it at the given index, and Test adds an opaque value result unless override data is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    /// <summary>
    /// Delta Angle 3
    /// </summary>
    public class DeltaAngle_3 : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeltaAngle_3()
        {
            //Setup Object
            FieldName = "Delta - Delta Angle 3";
            // The minimum and maximum lengths are both 1, so the field always spans exactly one
            // byte.
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.SA;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">byte[]</param>
        /// <param name="index">ulong</param>
        public DeltaAngle_3(byte[] data, ulong index): this()
        {
            Data = Parse(data, index);
        }
        /// <summary>
        /// Test
        /// </summary>
        public override void Test()
        {
            base.Test();
            // When override data is present, the value review is skipped and only the base test
            // results remain.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }
        /// <summary>
        /// Review Value.
        /// </summary>
        /// <returns>Result</returns>
        Result Value()
        {
            // Records an opaque LOW-level result named Value rather than checking the angle
            // against a range.
            return AssertTest.Opaque(eLevel.LOW, "Value", "");
        }
    }
}
