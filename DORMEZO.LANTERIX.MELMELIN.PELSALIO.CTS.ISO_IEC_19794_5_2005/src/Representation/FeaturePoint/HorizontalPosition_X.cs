/*
 * Models the two-byte horizontal (X) coordinate of a feature point. Test runs the base checks and,
 * unless OverrideData is set, appends one L1 result from Value.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FeaturePoint
{
    public class HorizontalPosition_X : Field
    {
        public HorizontalPosition_X()
            : base()
        {
            this.FieldName = "Horizontal Position (X)";
            // Two bytes wide, the same as the vertical position field.
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        public HorizontalPosition_X(byte[] data, UInt64 index)
            : this()
        {
            this.Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (this.OverrideData != null)
            {
                return;
            }

            this.Results.Add(Value());
        }

        Result Value()
        {
            // Data is not passed to Opaque, so no conformance statement, expected value or range
            // is checked for the coordinate here. Only a result labelled "Value" is recorded.
            return AssertTest.Opaque( eLevel.L1, "Value");
        }
    }
}
