/*
 * Describes optional field 353, mnemonic AMT, of record type 9 as a fixed-length string of exactly
 * 15 characters under a NumericSpecial character type. The value test is Complex rather than a
 * table or equality check, so any further structure of the string is left to that test, not to
 * this class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_353_AMT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Both counts are 15, so only strings of exactly that length fit the format. The
            // one-element byte array is passed to NumericSpecial as given.
            get { return new CharacterConstraints(15, 15, new NumericSpecial(new byte[] { 90 })); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Date and Time (GMT)"; }
        }

        public override uint FieldNumber
        {
            get { return 353; }
        }

        public override string Mnemonic
        {
            get { return "AMT"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Complex value test with a string value type, built as a new instance on each read.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }
    }
}
