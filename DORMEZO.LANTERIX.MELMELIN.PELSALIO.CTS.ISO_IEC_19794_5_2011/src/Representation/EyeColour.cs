/*
 * Validates the one-byte eye colour code of a representation under assertion 35 and sorts every
 * possible byte value into error, warning or ok.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class EyeColour : Field
    {
        public EyeColour()
        {
            FieldName = "Eye Colour";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public EyeColour(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(35),
                TestType.WithinRange);

            // The reserved band is checked first, and 8 through 254 is an error, so a byte of 9
            // returns Error before the later checks run.
            if (NumericValue >= 8 && NumericValue <= 254)
            {
                return new Result(eLevel.L1, assertion, eResult.Error, "Value is Reserved.");
            }

            if (NumericValue == 0)
            {
                return new Result(eLevel.L1, assertion, eResult.Warning, "Value is Unspecified.");
            }

            if (NumericValue == 255)
            {
                return new Result(eLevel.L1, assertion, eResult.Warning, "Value is Unknown.");
            }

            // Only 1 through 7 reach this line and give Ok with an empty message, while 0 and 255
            // produce warnings rather than errors.
            return new Result(eLevel.L1, assertion, eResult.Ok, "");
        }
    }
}
