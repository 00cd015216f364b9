/*
 * Describes and checks a two-byte roll angle uncertainty. DataValueContext treats 65535 as
 * undefined and otherwise scales the raw value onto 0 to 180. Test asserts at level L1 that the
 * raw value is at most 5, under a name prefixed by GetPIVFormattedAssertion(24), unless
 * OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    public class RollAngleUncertainty : Field
    {
        public RollAngleUncertainty()
        {
            FieldName = "Roll Angle Uncertainty";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public RollAngleUncertainty(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {
                // 65535 is handled first because, through the formula below, it would otherwise
                // display as 180.
                if (NumericValue == 65535)
                {
                    return "ROLL_ANGLE_UNDEF.";
                }
                // Here the scale factor is 180 rather than 360. Example: 32768 × 180 / 65535 ≈
                // 90.0014, which rounds to 90.
                int rollAngle = (int)Math.Round(NumericValue * 180.0 / 65535.0);
				return $"Roll Angle Uncertainty is {rollAngle}.";
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// The bound is checked on the raw stored value, not on the scaled number shown above: 5
        /// passes and 6 fails.
        /// </summary>
        private Result Value()
        {
			var assertionName = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(24)}: Value";			
			return AssertTest.LessThanEqual(
                eLevel.L1,
                assertionName,
                Data,
                5u);
        }
    }
} // End of namespace
