/*
 * Describes a two-byte field for the largest expected iris centre Y coordinate. DataValueContext
 * shows 0 as COORDINATE_UNDEF and any other value in pixels. Test records an opaque L1 result that
 * never reads Data, unless OverrideData is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    public class IrisCenterLargestY : Field
    {
        public IrisCenterLargestY()
        {
            FieldName = "Iris Center Largest Y";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public IrisCenterLargestY(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {
                // Zero is checked first, so it is reported as undefined instead of as "0 pixels".
                if (NumericValue == 0)
                {
                    return "COORDINATE_UNDEF.";
                }
                return $"Largest expected iris centre Y coordinate is {NumericValue} pixel{(NumericValue == 1 ? string.Empty : "s")}.";
            }
        }

        public override void Test()
        {
            base.Test();

            // With an override, even the opaque result is not added.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

		/// <summary>
		/// The method is static and passes an empty string, so nothing about the parsed value
		/// reaches the result.
		/// </summary>
		private static Result Value()
        {
            return AssertTest.Opaque(
                eLevel.L1,
                "Value",
                "");
        }
    }
} // End of namespace
