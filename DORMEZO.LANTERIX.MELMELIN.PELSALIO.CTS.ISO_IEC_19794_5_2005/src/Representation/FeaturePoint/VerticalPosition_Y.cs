/*
 * Models the two-byte vertical (Y) coordinate of a feature point, mirroring the horizontal
 * position field. The data constructor fills Data via Parse, and Test adds a Value result after
 * the base checks.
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
    public class VerticalPosition_Y : Field
    {
        public VerticalPosition_Y()
            : base()
        {
            this.FieldName = "Vertical Position (Y)";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        public VerticalPosition_Y(byte[] data, UInt64 index)
            : this()
        {
            this.Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // Override data suppresses the Value result, leaving only what base.Test added.
            if (this.OverrideData != null)
            {
                return;
            }

            this.Results.Add(Value());
        }

        Result Value()
        {
            // Data is not passed to Opaque, so the stored coordinate is never compared here
            // against a range or conformance statement.
            return AssertTest.Opaque( eLevel.L1, "Value");

        }
    }
}
