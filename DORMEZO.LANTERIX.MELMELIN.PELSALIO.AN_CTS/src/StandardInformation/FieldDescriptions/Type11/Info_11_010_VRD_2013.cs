/*
 * Describes the VRD field of record type 11, field number 10, as read-only metadata. Its format
 * and value test match the RCD description, but its condition code is Dependent instead of
 * Mandatory. Each getter builds a fresh object every time it is read.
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
    public class Info_11_010_VRD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Exactly fourteen numeric characters, because both bounds are 14.
            get { return new CharacterConstraints(14, 14, new Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Voice Recording Creation Date"; }
        }

        public override uint FieldNumber
        {
            get { return 10; }
        }

        public override string Mnemonic
        {
            get { return "VRD"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value is typed as a string, not an integer, and it is checked by a Complex value
            // test.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }
    }
}
