/*
 * Parses one two-byte field that packs two values. The top two bits are a delta information type
 * and the low fourteen bits are an X coordinate. Two properties split the numeric value, and Test
 * checks each part separately after the base checks.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class DeltaInformationType_XCoordinate : Binary.Classes.Field
    {
        public DeltaInformationType_XCoordinate()
        {
            FieldName = "Delta - Delta Information Type / X Coordinate";
            // Bytes
            MinLength = 2;
            // Bytes
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public DeltaInformationType_XCoordinate(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public uint DeltaInformationType
        {
            // Shifting right by 14 keeps the two highest bits of the 16-bit value: 0x4010 gives 1,
            // and 0xC000 gives 3.
            get { return Convert.ToUInt32((NumericValue >> 14)); }
        }

        public uint X_Coordinate
        {
            get
            {
                // Masking with 0x3FFF keeps the low 14 bits: 0x4010 gives 16.
                return Convert.ToUInt32((NumericValue & 0x3FFF));
            }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(DeltaInformationTypeValue());
            Results.Add(XCoordinateValue());
        }

        private Library.Classes.Result DeltaInformationTypeValue()
        {
            // Only 0 and 1 pass, so a field whose top two bits read 2 or 3 is reported as out of
            // range.
            return Library.AssertTest.InclusiveRange(
                Library.Enumerations.eLevel.WHOLE, "Delta Information Type Value",
                DeltaInformationType, 0u, 1u);
        }

        private Library.Classes.Result XCoordinateValue()
        {
            // The mask already keeps the value within 0 to 16383, so this check reports the full
            // range.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.WHOLE, "X Coordinate Value",
                X_Coordinate, 0u, 16383u);
        }
    }
}
