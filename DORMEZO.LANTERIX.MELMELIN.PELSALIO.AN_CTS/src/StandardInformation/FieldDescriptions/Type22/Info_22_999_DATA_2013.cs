/*
 * Describes field 999 of record type 22 by overriding each ValueDescriptions member with a fixed
 * value: the character rules, the value rules, the mnemonic, the condition, the label, and the
 * record and field numbers. Its constraint types come from the Library_AN namespaces rather than
 * the AN_CTS ones used by the other descriptions in this set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_22_999_DATA_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Each read builds a new CharacterConstraints, so no caller shares an instance. The
            // character type is Base64, and the second argument is null where most siblings pass a
            // number.
            get { return new CharacterConstraints(1, null, new Base64()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // The value is typed as a string and paired with the Opaque test.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "DATA"; }
        }
        public override eCondition CondCode
        {
            // Dependent, not Optional or Mandatory, unlike most descriptions here.
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Medical Image Data Block"; }
        }
        public override uint RecordType
        {
            get { return 22; }
        }
        public override uint FieldNumber
        {
            // This field number, 999, together with record type 22, is what places the
            // description.
            get { return 999; }
        }
    }
}
