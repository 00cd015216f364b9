/*
 * Describes the one-byte cell width of a zonal quality area, rendering it as a pixel count in the
 * X direction and checking that it lies between 1 and 255.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields
{
    public class CellWidth : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public CellWidth()
        {
            FieldName = "Cell Width";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public CellWidth(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Only values above 1 take the plural, so 0 reads as pixel.
                string s = (NumericValue > 1) ? "s" : string.Empty;
                return $"The Cell is {NumericValue} pixel{s} in the X-Direction.";
            }
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, the range check is not added.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("43") + " - Value Within Range";
            // On a single byte, the 1 to Byte.MaxValue range rejects only 0.
            return (AssertTest.InclusiveRange(eLevel.L1, assert, Data, (UInt32)1, (UInt32)Byte.MaxValue, true));
        }
    }
}
