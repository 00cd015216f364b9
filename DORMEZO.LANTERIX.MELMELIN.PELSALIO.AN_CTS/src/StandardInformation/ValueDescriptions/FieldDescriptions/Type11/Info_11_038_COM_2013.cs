/*
 * Describes the optional Comments field, mnemonic COM, in record type 11 field 38. Its characters
 * are Unicode with null as the second bound, and its String value is checked by an Opaque test.
 * Each getter builds a new object.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_038_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, null, new Unicode());
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.String, new Opaque());
        public override string Mnemonic => "COM";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Comments";

        public override uint RecordType
        {
            get { return 11; }
        }

        /// <summary>
        /// The field 37 COM description has the same mnemonic and constraints, so this value, 38
        /// rather than 37, is the only thing that separates the two.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 38; }
        }
    }
}
