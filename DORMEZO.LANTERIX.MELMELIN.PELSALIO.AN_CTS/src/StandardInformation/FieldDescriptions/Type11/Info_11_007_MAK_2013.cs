/*
 * Describes the MAK field of record type 11, field number 7, as read-only metadata. Its condition
 * code is Dependent, and its value is a string with no list or range of allowed entries. Each
 * getter builds a new object when read, so callers never share one instance.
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
    public class Info_11_007_MAK_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Bounds of 1 and 50 Unicode characters; a 51-character make string fails this check.
            get { return new CharacterConstraints(1, 50, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Recording Device Make"; }
        }

        public override uint FieldNumber
        {
            get { return 7; }
        }

        public override string Mnemonic
        {
            get { return "MAK"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value test is an Opaque instance rather than a list or range.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
