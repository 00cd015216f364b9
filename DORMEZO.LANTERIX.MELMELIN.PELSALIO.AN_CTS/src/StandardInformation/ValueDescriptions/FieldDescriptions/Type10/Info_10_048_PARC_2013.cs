/*
 * Describes the optional PARC field, 48 of record type 10, as a Unicode string of 1 to 30
 * characters. Its Opaque value test uses no table or range, so character length and character type
 * are the only limits set here.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    public class Info_10_048_PARC_2013 : ValueDescriptions
    {
        /// <summary>
        /// A value of 31 characters fails this format whatever its content.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 30, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }

        public override string Mnemonic { get { return "PARC"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Patterned Injury - ADA Reference Code List"; } }
        public override uint FieldNumber { get { return 48; } }
        public override uint RecordType { get { return 10; } }
    }
}
