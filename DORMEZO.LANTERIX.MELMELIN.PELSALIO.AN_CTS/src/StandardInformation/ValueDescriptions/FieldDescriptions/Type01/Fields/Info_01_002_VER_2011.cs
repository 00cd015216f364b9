/*
 * Describes a mandatory record-type-1 field with number 2 and mnemonic VER, built directly on the
 * ValueDescriptions base with no constructor argument, so every identifying value comes from these
 * overrides. It fixes the content as the four-digit string "0500", and each constraint getter
 * returns a new object on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01.Fields
{
    public class Info_01_002_VER_2011 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Both arguments are 4, which agrees with the four characters of the "0500" value
                // below.
                return new CharacterConstraints.CharacterConstraints(4, 4, new Numeric());
            }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Typed as a string, so the leading zero in "0500" is part of the expected value.
                return new ValueConstraints.ValueConstraints(eValueType.String,
                    new Equals("0500", false));
            }
        }

        public override string Mnemonic
        {
            get { return "VER"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Version Number"; }
        }

        public override uint FieldNumber
        {
            get { return 2; }
        }

        public override uint RecordType
        {
            get { return 1; }
        }
    }
}
