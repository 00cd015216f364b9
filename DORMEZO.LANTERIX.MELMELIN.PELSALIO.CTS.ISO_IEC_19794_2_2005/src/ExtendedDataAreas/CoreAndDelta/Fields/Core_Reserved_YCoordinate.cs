/*
 * Describes the two-byte field that follows a core's type and X field. It packs two reserved bits
 * with the Y coordinate, and its tests require the reserved bits to be zero and the coordinate to
 * lie within 14 bits.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class Core_Reserved_YCoordinate : Field
    {
        #region Constructors
        public Core_Reserved_YCoordinate()
        {
            FieldName = "Core - Reserved / Y Coordinate";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Core_Reserved_YCoordinate(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        public override string DataValueContext => $"Reserved Value: {Reserved}." + Environment.NewLine + Environment.NewLine + $"Y Coordinate is: {Y_Coordinate}.";

        /// <summary>
        /// Takes the top two bits of the two-byte value, the same way the core type is taken from
        /// the X field; 0xC000 gives 3.
        /// </summary>
        public uint Reserved => NumericValue >> 14;

        public uint Y_Coordinate => NumericValue & 0xffff3fff;
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // Override data leaves only the base checks.
            if (OverrideData != null)
                return;

            Results.Add(ReservedValue());
            Results.Add(YCoordinateValue());
        }

        /// <summary>
        /// Any nonzero reserved value fails at L1; this check uses a plain label instead of a
        /// formatted assertion number.
        /// </summary>
        private Result ReservedValue()
        {
            return AssertTest.Equal(eLevel.L1, "Reserved Value", Reserved, 0U);
        }

        /// <summary>
        /// The range is 0 to 0x3fff, the largest value that fits in 14 bits.
        /// </summary>
        private Result YCoordinateValue()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("34") + " - Y Coordinate Value Within Range";

            return AssertTest.InclusiveRange(eLevel.L1, assertion, Y_Coordinate, 0U, 0x3fffU);
        }
        #endregion
    }
}
