/*
 * Describes the optional Script Text field, mnemonic SCR, in record type 11 field 37. Its
 * constraints are the same as those of that record's COM field: Unicode characters with null as
 * the second bound, and an Opaque test over a String. Only the Mnemonic and ContentDescription
 * tell the two apart.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_037_SCR_2013 : ValueDescriptions
    {
        /// <summary>
        /// The COM description builds its own CharacterConstraints, so a change to this format does
        /// not reach it.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, null, new Unicode());
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());
        public override string Mnemonic => "SCR";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Script Text";

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 37; }
        }
    }
}
