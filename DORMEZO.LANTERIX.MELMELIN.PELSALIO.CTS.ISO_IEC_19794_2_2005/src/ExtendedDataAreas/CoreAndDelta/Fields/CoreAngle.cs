/*
 * Describes the one-byte core angle, which the core-and-delta area reads only for cores with a
 * nonzero information type. Its display text converts the encoded value into degrees, and its test
 * records an opaque result because every byte value is allowed.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class CoreAngle : Field
    {
        #region Constructors
        public CoreAngle()
        {
            FieldName = "Core - Core Angle";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public CoreAngle(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Each unit is 1.40625 degrees, which is 360/256, so one byte spans a full turn: 64 gives
        /// 90 degrees and 255 gives 358.59375.
        /// </summary>
        public override string DataValueContext => $"Encoded Value: {NumericValue}" + Environment.NewLine +
                                                   Environment.NewLine +
                                                   $"Physical Estimate of the angle in degrees: {NumericValue * 1.40625}" + Environment.NewLine +
                                                   Environment.NewLine +
                                                   $"({NumericValue} * 1.40625)";
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // With override data set, only the base checks apply and no value result is added.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Records an opaque L1 result, because no byte value is out of range.
        /// </summary>
        private static Result Value()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("35") + " - All Values Allowed";

            return AssertTest.Opaque(eLevel.L1, assertion, "");
        }
        #endregion
    }
}
