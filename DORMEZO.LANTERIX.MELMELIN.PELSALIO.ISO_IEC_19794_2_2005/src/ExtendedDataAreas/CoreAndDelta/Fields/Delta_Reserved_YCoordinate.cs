/*
 * Parses a two-byte field whose top two bits are reserved and whose low fourteen bits hold a Y
 * coordinate. Test requires the reserved bits to be zero and range-checks the coordinate.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class Delta_Reserved_YCoordinate : Binary.Classes.Field
    {
        public Delta_Reserved_YCoordinate()
        {
            FieldName = "Delta - Reserved / Y Coordinate";
            // Bytes
            MinLength = 2;
            // Bytes
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public Delta_Reserved_YCoordinate(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public uint Reserved
        {
            // The two highest bits: 0x8005 gives 2, which the Equal check reports as a failure.
            get { return Convert.ToUInt32((NumericValue >> 14)); }
        }

        public uint Y_Coordinate
        {
            get
            {
                // The low 14 bits: 0x8005 gives 5.
                return Convert.ToUInt32((NumericValue & 0x3FFF));
            }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(ReservedValue());
            Results.Add(YCoordinateValue());
        }

        private Library.Classes.Result ReservedValue()
        {
            return Library.AssertTest.Equal(Library.Enumerations.eLevel.WHOLE, "Reserved Value", Reserved, 0u);
        }

        private Library.Classes.Result YCoordinateValue()
        {
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.WHOLE, "Y Coordinate Value",
                Y_Coordinate, 0u, 16383u);
        }
    }
}
