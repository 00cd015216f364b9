/*
 * Describes a mandatory free-text field: record type 16, field 3. Its characters are limited by
 * length and character set, and no list of allowed values is given. Each member is a fixed
 * override of the ValueDescriptions base, and both constraint getters build new objects on every
 * read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16
{
    public class Info_16_003_UDI_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows 1 to 35 characters of the Unicode type, so an empty value is below the
                // minimum length and a 36-character value is above the maximum.
                return new CharacterConstraints((uint) 1, (uint) 35, new Unicode());
            }//get
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Unlike fields with a MemberOf list, this rule names no set of allowed values;
                // the content check is handed to Opaque, and the only limits stated here are the
                // character ones above.
                return new ValueConstraints(eValueType.String, new Opaque());
            }//get
        }

        public override string Mnemonic
        {
            get { return "UDI"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "User-defined Image Type"; }
        }

        public override uint FieldNumber
        {
            get { return 3; }
        }

        public override uint RecordType
        {
            get { return 16; }
        }
    }
}
