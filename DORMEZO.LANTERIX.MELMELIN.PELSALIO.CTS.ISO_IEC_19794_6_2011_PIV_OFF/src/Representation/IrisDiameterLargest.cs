/*
 * Describes and checks a two-byte field for the largest expected iris diameter. DataValueContext
 * shows 0 as COORDINATE_UNDEF and other values in pixels. Test asserts at level L1 that the value
 * is at most 280, under a name prefixed by GetPIVFormattedAssertion(30), unless OverrideData is
 * set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    public class IrisDiameterLargest : Field
    {
        public IrisDiameterLargest()
        {
            FieldName = "Iris Diameter Largest";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public IrisDiameterLargest(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {
                // Zero is handled first, so it never reads as "0 pixels".
                if (NumericValue == 0)
                {
                    return "COORDINATE_UNDEF.";
                }
                return $"Largest expected iris diameter is {NumericValue} pixel{(NumericValue == 1 ? string.Empty : "s")}.";
            }
        }

        public override void Test()
        {
            base.Test();

            // An override skips the bound check, so only base.Test results are kept.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// The bound is inclusive: 280 passes and 281 fails. A value of 0, shown as undefined
        /// above, also passes this check.
        /// </summary>
        private Result Value()
        {
            var assertionName = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(30)}: Value";
            return AssertTest.LessThanEqual(
                eLevel.L1,
                assertionName,
                Data,
                280u);
        }
    }
} // End of namespace
