/*
 * Models the two-byte reserved field of a feature point. The data constructor fills Data through
 * Parse. Test runs the base checks and then, unless OverrideData is set, adds one result asserting
 * under statement 44 that Data equals zero.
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
    public class FeaturePointReserved : Field
    {
        public FeaturePointReserved()
            : base()
        {
            this.FieldName = "Reserved";
            // Fixed length of 2, unlike the one-byte code and type fields.
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        public FeaturePointReserved(byte[] data, UInt64 index)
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

            // Conformance Statement: 44
            string assertion = string.Format("{0} - {1}",
                ISO_IEC_19794_5.GetFormattedAssertion("44"),
                "Reserved Value is 0");
            // The comparison is against 0u, so any nonzero stored value gives a non-equal result
            // at level L1.
            return AssertTest.Equal(eLevel.L1, assertion, this.Data, 0u);
        }
    }
}
