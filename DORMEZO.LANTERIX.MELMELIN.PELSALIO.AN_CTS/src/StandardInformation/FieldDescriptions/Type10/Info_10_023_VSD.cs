/*
 * Describes a dependent field 23 of record type 10 under the VSD mnemonic as free text, made of
 * Unicode characters between bounds 1 and 64 with no table test on the value. It shares field
 * number 23 with the PAC descriptions, so both describe the same field slot under different
 * mnemonics. Each constraint getter builds a new object per read.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_023_VSD : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Unicode is used where the coded fields use alphabetic or alphanumeric types.
                return new CharacterConstraints(1, 64,
                    new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque stands where the coded fields attach a table test, so here only the
                // character rule constrains the text.
                return new ValueConstraints(eValueType.String,
                        new Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "VSD"; }
        }

        public override eCondition CondCode
        {
            // Returns Dependent, unlike the Mandatory PAC entry that shares field 23.
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Vendor-specific Description"; }
        }

        public override uint FieldNumber
        {
            get { return 23; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
