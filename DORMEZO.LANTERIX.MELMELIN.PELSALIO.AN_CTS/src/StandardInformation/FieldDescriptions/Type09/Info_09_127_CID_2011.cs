/*
 * Fixes the rules for the capture equipment ID in field 9.127 of record type 9 under the 2011
 * layout: up to 30 Unicode characters, a mandatory condition, and no value test. Each getter
 * returns a constant or builds a new constraint on every read, so the class holds no state. It
 * shares field number 127 with the appendix F status class, and the mnemonic CID tells them apart.
 * Because the value test is Opaque, the character format is the only limit on content.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes field 9.127, the capture equipment ID. It is mandatory and takes free text.
    /// </summary>
    public class Info_09_127_CID_2011 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // From 1 to 30 Unicode characters, so an empty value fails and so does a
                // 31-character value.
                return new CharacterConstraints(1, 30, new Unicode());
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                // Mandatory, like the appendix F status it shares field 127 with.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get {
                return "capture equipment ID";
            }
        }

        public override uint FieldNumber
        {
            get {
                // Same number as the appendix F status; the two descriptions differ in mnemonic,
                // format and value test.
                return 127;
            }
        }

        public override string Mnemonic
        {
            get {
                return "CID";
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
                // Opaque means any text within the length limit is accepted.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
