/*
 * Describes optional field 50 of record type 10 under the VICD mnemonic as Unicode text with no
 * table test. It shares field 50 with the VIDT and VIVC descriptions, which differ in mnemonic,
 * condition and rules. Each constraint getter builds a new object per read.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_050_VICD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Passes null where other descriptions give a second numeric bound, with 1 as the
                // first.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque means no table or range test is attached, so only the Unicode character
                // rule applies.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "VICD"; }
        }

        public override eCondition CondCode
        {
            // Returns Optional, whereas the VIVC entry for the same field returns Mandatory.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Visual Image Comparison Descriptive Text"; }
        }

        public override uint FieldNumber
        {
            get { return 50; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
