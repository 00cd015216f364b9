using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// Pose Angle Uncertainty - Yaw
    /// C&S 696 10.3.5.2.28
    /// C&S 644 10.3.2.28
    /// </summary>
    public class PoseAngleUncertaintyYaw : Field
    {
        /// <summary>
        /// Initisalizes a new instance of the ??? class.
        /// </summary>
        public PoseAngleUncertaintyYaw()
        {
            // Set before any parsing so the base class knows this field occupies exactly one byte
            // and reads it as a number.
            FieldName = "Pose Angle Uncertainty - Yaw";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initisalizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public PoseAngleUncertaintyYaw(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Executes the Test method to perform conformance checks from the standard.
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (OverrideData == null)
            {
                // Range checks run only on parsed data; when OverrideData is set, only the base
                // class checks are recorded.
                Results.Add(Value());
            }
        }

        private Result Value()
        {
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(44), TestType.WithinRange);
            // Zero is the unspecified marker, so it is reported as a warning rather than failed by
            // the range check below.
            if (NumericValue == 0)
                return new Result(eLevel.L1, assertionText, eResult.Warning, "Value was Unspecified.");
            // Non-zero values must lie in 1 to 181 inclusive; 182 to 255 fail.
            return AssertTest.InclusiveRange(eLevel.L1, assertionText, Data, (uint)1, (uint)181, true);
        }
    }
}
