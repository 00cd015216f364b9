/*
 * Describes and checks a two-byte field for the smallest expected iris diameter. DataValueContext
 * shows 0 as COORDINATE_UNDEF and other values in pixels. Test asserts at level L1 that the value
 * is at least 180, under a name prefixed by GetPIVFormattedAssertion(29), unless OverrideData is
 * set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    public class IrisDiameterSmallest : Field
    {
        public IrisDiameterSmallest()
        {
            FieldName = "Iris Diameter Smallest";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public IrisDiameterSmallest(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {
                // Zero is tested before the pixel text, so it reads as undefined.
                if (NumericValue == 0)
                {
                    return "COORDINATE_UNDEF.";
                }
                return $"Smallest expected iris diameter is {NumericValue} pixel{(NumericValue == 1 ? string.Empty : "s")}.";
            }
        }

        public override void Test()
        {
            base.Test();

            // An override skips the bound check entirely.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// The bound is inclusive: 180 passes and 179 fails. A value of 0, shown as undefined
        /// above, fails this check.
        /// </summary>
        private Result Value()
        {
            var assertionName = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(29)}: Value";
            return AssertTest.GreaterThanEqual(
                eLevel.L1,
                assertionName,
                Data,
                180u);
        }
    }
} // End of namespace
