/*
 * Describes the one-byte bit depth of each cell's quality value in a zonal quality area, rendering
 * it as text and checking that it lies between 1 and 255.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields
{
    public class CellInformationBitDepth : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public CellInformationBitDepth()
        {
            FieldName = "Cell Information Bit Depth";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public CellInformationBitDepth(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Values above 1 take the plural, so 0 and 1 both read as bit.
                string s = (NumericValue > 1) ? "s" : string.Empty;
                return $"The Cell Quality Information has a bit depth of {NumericValue} bit{s} per cell.";
            }
        }

        public override void Test()
        {
            base.Test();
            // Setting OverrideData skips the range check after the base checks have run.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("45") + " - Value Within Range";
            // With a one-byte field, the 1 to 255 range fails only a zero depth.
            return (AssertTest.InclusiveRange(eLevel.L1, assert, Data, (UInt32)1, (UInt32)Byte.MaxValue, true));
        }
    }
}
