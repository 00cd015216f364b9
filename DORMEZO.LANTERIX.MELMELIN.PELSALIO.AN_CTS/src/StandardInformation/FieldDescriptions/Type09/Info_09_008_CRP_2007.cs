/*
 * Describes field 8 of a type 9 record, mnemonic CRP, by overriding the ValueDescriptions
 * properties that report its character format, condition, identity and value constraints. Each
 * getter returns a constant or builds a new object on every read, so the class holds no state and
 * any two instances behave the same.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_008_CRP_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // A new CharacterConstraints is built on every read, so a caller that changes the
                // returned object does not affect later reads; 8 is passed as both numeric
                // arguments, together with a Numeric character type.
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }

        public override bool AllowLeadingZeros
        {
            get {
                return true;
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                // Dependent rather than Mandatory, unlike the MIN and RDG descriptions in this
                // folder.
                return eCondition.Dependent;
            }
        }

        public override string ContentDescription
        {
            get {
                return "Core position";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 8;
            }
        }

        public override string Mnemonic
        {
            get {
                return "CRP";
            }
        }

        public override uint RecordType
        {
            get {
                return 9;
            }
        }



        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get {
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }

    }
}
