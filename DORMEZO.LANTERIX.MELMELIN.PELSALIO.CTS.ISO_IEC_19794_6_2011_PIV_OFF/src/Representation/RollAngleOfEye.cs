using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    /// <summary>
    /// Describes and checks a two-byte roll angle. DataValueContext treats 65535 as undefined and
    /// otherwise scales the raw value to degrees. Test asserts at level L1 that the raw value is at
    /// most 20, under a name prefixed by GetPIVFormattedAssertion(23), unless OverrideData is set.
    /// </summary>
    public class RollAngleOfEye : Field
    {
        public RollAngleOfEye()
        {
            FieldName = "Roll Angle of Eye";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public RollAngleOfEye(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {
				// 65535 is checked first because, through the formula below, it would otherwise
				// display as 360 degrees.
				if (NumericValue == 65535)
				{
					return "ROLL_ANGLE_UNDEF.";
				}
				// The raw value is scaled from 0 to 65535 onto 0 to 360 degrees and rounded.
				// Example: 16384 × 360 / 65535 ≈ 90.0014, which displays as 90 degrees.
				int rollAngle = (int)Math.Round(NumericValue * 360.0 / 65535.0);
				return $"Roll Angle is {rollAngle} degree{(rollAngle == 1 ? string.Empty : "s")}.";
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
        /// The bound applies to the raw stored value, not to the degrees shown above: 20 passes and
        /// 21 fails.
        /// </summary>
        private Result Value()
        {
            var assertionName = $"{ISO_IEC_19794_6_PIV_Off.GetPIVFormattedAssertion(23)}: Value";
            return AssertTest.LessThanEqual(
                eLevel.L1,
                assertionName,
                Data,
                20u);
        }
    }
} // End of namespace
