/*
 * Describes the RDD field of record type 11, field number 7, as read-only metadata for validation.
 * It differs from the MAK, MOD and SER descriptions of the same field number only in its bounds,
 * mnemonic and description. Each getter builds a new object on every read.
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
    public class Info_11_007_RDD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Null takes the place of the second bound, where MAK, MOD and SER pass 50; at least
            // one Unicode character is still required.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Recording Device Descriptive Text"; }
        }

        public override uint FieldNumber
        {
            get { return 7; }
        }

        public override string Mnemonic
        {
            get { return "RDD"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value is typed as a string, and its value test is an Opaque instance.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
