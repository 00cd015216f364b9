/*
 * Describes the MOD field of record type 11 as read-only metadata. It shares field number 7 with
 * the MAK, RDD and SER descriptions, so the mnemonic distinguishes them. Each getter returns a
 * newly built object on every read.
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
    public class Info_11_007_MOD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // From 1 to 50 Unicode characters, matching the MAK and SER bounds.
            get { return new CharacterConstraints(1, 50, new Unicode()); }
        }

        public override eCondition CondCode
        {
            // Dependent, like the other field-7 descriptions shown.
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Recording Device Model"; }
        }

        public override uint FieldNumber
        {
            get { return 7; }
        }

        public override string Mnemonic
        {
            get { return "MOD"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value is typed as a string with an Opaque value test.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
