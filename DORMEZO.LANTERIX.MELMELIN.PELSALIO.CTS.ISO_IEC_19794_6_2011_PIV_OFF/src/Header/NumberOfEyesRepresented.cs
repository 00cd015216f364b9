/*
 * Describes and checks a one-byte header field that counts eyes. The parsed value is shown as one
 * of three texts, and Test checks that it lies in the inclusive range 1 to 2. The check is skipped
 * when OverrideData is set, and its result name is prefixed by the formatted assertion from
 * GetPIVFormattedAssertion(7).
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header
{
    public class NumberOfEyesRepresented : Field
    {
        public NumberOfEyesRepresented()
        {
            FieldName = "Number of Eyes Represented";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public NumberOfEyesRepresented(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {
                // Values 0, 1 and 2 each have a text; any other value gives an empty string.
                switch (NumericValue)
                {
                    case 0:
                        return "The Laterality of the eye image(s) is unknown.";
                    case 1:
                        return "Left or Right eye is known to be present.";
                    case 2:
                        return "Left and Right eyes are known to be present.";
                    default:
                        return string.Empty;
                }
            }
        }

        public override void Test()
        {
            base.Test();

            // An override skips the range check, so only base.Test results are kept.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// InclusiveRange accepts 1 and 2, so a value of 0 has a description above but does not
        /// fall in the accepted range.
        /// </summary>
        private Result Value()
        {
            var assertionName = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(7)}: Value";
            return AssertTest.InclusiveRange(
                eLevel.L1,
                assertionName,
                Data,
                1u,
                2u);
        }
    }
} // End of namespace
