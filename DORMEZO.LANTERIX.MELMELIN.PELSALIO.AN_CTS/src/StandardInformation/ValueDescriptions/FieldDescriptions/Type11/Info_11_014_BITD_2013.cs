/*
 * Describes BITD, the optional bit depth count in Type 11 field 14. A value uses Numeric
 * characters with 4U as the second constraint argument and is typed NonNegativeInteger. It is
 * tested by an InclusiveRange whose bounds "0" and "1024" are passed as strings.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_014_BITD_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, 4U, new CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The bounds are strings and both flags are false, as in CHC. For example, 16 falls
            // inside the range from 0 to 1024, while 2048 has four digits yet lies above it.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.InclusiveRange("0", "1024", false, false)); }
        }

        public override string Mnemonic
        {
            get { return "BITD"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Bit Depth Count"; }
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
