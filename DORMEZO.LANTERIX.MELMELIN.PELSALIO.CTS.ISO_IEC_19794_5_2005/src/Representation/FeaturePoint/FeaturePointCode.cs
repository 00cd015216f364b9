/*
 * Models a one-byte feature point code field and checks it for conformance. The data constructor
 * fills Data by calling Parse at the given index. Test runs the base checks first and then adds
 * one membership result. When OverrideData is set, Test stops after the base checks, so no value
 * result is produced.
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
    public class FeaturePointCode : Field
    {
        public FeaturePointCode()
            : base()
        {
            this.FieldName = "Feature Point Code";
            // MinLength and MaxLength are both 1, so the field spans exactly one position, like
            // the type field.
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        public FeaturePointCode(byte[] data, UInt64 index)
            : this()
        {
            this.Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // With override data present, base.Test has already run, so only its results remain
            // for this field.
            if (this.OverrideData != null)
            {
                return;
            }

            this.Results.Add(Value());
        }

        Result Value()
        {

            // Conformance Statement: 37
            string assertion = string.Format("{0} - {1}",
                ISO_IEC_19794_5.GetFormattedAssertion("37"),
                "Value is Member of Allowable Values");
            // Data is checked against this list under conformance statement 37 at level L1. A
            // value absent from it does not satisfy the assertion, including values that fall in
            // the gaps between listed runs.
            uint[] allowedValues = new uint[] { 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28, 0x29, 0x2A, 0x2B, 0x2C, 0x2D, 0x2E, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3A, 0x3B, 0x3C, 0x3D, 0x3E, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x51, 0x52, 0x53, 0x54, 0x61, 0x62, 0x63, 0x64, 0x71, 0x81, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89, 0x8A, 0x91, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9A, 0x9B, 0x9C, 0x9D, 0x9E, 0x9F, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7, 0xA8, 0xA9, 0xAA, 0xB1, 0xB2, 0xB3, 0xB4, 0xB5, 0xB6, 0xC1, 0xC2, 0xC3, 0xC4 };
            return AssertTest.MemberOf(eLevel.L1, assertion, this.Data, allowedValues);

        }
    }
}
