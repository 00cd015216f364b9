/*
 * Describes the optional Voice Modification Description Text, mnemonic VMT, in record type 11
 * field 38. It takes Unicode characters with null as the second bound, and its String value is
 * checked by an Opaque test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_038_VMT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, null, new Unicode());
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());
        /// <summary>
        /// The COM and ENV descriptions share this field and all of its constraints. This mnemonic
        /// is what separates VMT from them.
        /// </summary>
        public override string Mnemonic => "VMT";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Voice Modification Description Text";

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 38; }
        }
    }
}
