/*
 * Describes ECON, a dependent Type 11 field 13 value that gives an external container reference.
 * It accepts Unicode characters with 80U as the second constraint argument. The value is treated
 * as an opaque String, so no table or range check applies to it.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_013_ECON_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // 80U here matches ECOD, the codec counterpart in field 14.
            get { return new CharacterConstraints.CharacterConstraints(1, 80U, new CharacterConstraints.CharacterTypes.Unicode()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "ECON"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "External Container Reference Code"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 13; }
        }
    }

}
