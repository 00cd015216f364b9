/*
 * Describes the optional Capture Environment Description Text, mnemonic ENV, in record type 11
 * field 38. Its constraints match those of the COM and VMT descriptions of that field: Unicode
 * characters, null as the second bound, and an Opaque String value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_038_ENV_2013 : ValueDescriptions
    {
        /// <summary>
        /// Each access builds a new CharacterConstraints, so two reads compared by reference yield
        /// different objects.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, null, new Unicode());
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());
        public override string Mnemonic => "ENV";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Capture Environment Description Text";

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
