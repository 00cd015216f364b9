/*
 * Describes the RCD field of record type 11, field number 9, as read-only metadata for validation.
 * It is Mandatory and pairs a fixed-length numeric format with a Complex value test. Each getter
 * returns a new object on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_009_RCD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Equal bounds of 14 allow exactly fourteen numeric characters, so a 13-digit value
            // fails here.
            get { return new CharacterConstraints(14, 14, new Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Record Creation Date"; }
        }

        public override uint FieldNumber
        {
            get { return 9; }
        }

        public override string Mnemonic
        {
            get { return "RCD"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Although the characters must be digits, the value is typed as a string, and the
            // value test is a Complex instance.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }
    }
}
