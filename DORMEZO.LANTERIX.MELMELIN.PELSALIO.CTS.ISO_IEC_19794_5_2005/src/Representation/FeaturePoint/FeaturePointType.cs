/*
 * Models the one-byte feature point type field. The data constructor fills Data through Parse.
 * After the base checks, and only when OverrideData is null, Test adds a single equality result
 * under statement 36.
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
    public class FeaturePointType : Field
    {
        public FeaturePointType()
            : base()
        {
            this.FieldName = "Feature Point Type";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        public FeaturePointType(byte[] data, UInt64 index)
            : this()
        {
            this.Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is present, base.Test has already run, so returning here leaves
            // only the base results for this field.
            if (this.OverrideData != null)
            {
                return;
            }

            this.Results.Add(Value());
        }

        Result Value()
        {
            // Conformance Statement: 36
            string assertion = string.Format("{0} - {1}",
                ISO_IEC_19794_5.GetFormattedAssertion("36"),
                "Value is Allowable Value");
            // Only the value 1 is accepted; 0, 2 or any other value does not satisfy assertion 36
            // at level L1.
            return AssertTest.Equal(eLevel.L1, assertion, this.Data, 1u);

        }
    }
}
