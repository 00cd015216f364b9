/*
 * Describes COM as a dependent comment in Type 11 field 14. It has the same Unicode character
 * rule, null second constraint argument, String type and Opaque test as the COM descriptions for
 * fields 12 and 13.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_014_COM_2013 : ValueDescriptions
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
            // Dependent, as for the field 13 COM, while the field 12 COM is Optional.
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
            get { return 14; }
        }
    }
}
