/*
 * Describes COM as a comment in Type 11 field 13. It uses Unicode characters, is stored as a
 * String and is passed through an Opaque value test. Field 13 is also described by the CONC and
 * ECON classes, and the Mnemonic tells the three apart.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_013_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, null, new CharacterConstraints.CharacterTypes.Unicode()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "COM"; }
        }

        public override Enumerations.eCondition CondCode
        {
            // Dependent, unlike the Mandatory CONC entry for the same field number.
            get { return Enumerations.eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Comment"; }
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
