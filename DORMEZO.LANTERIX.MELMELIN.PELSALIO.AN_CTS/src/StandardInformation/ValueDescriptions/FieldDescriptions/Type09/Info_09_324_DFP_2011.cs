/*
 * Describes the DFP subfield of field 324 in record type 9 for the 2011 rules. Its text may
 * contain digits, commas and minus signs, with a length from 11 to 1188 characters. The value test
 * is a Complex instance rather than a range or list, so this class supplies no bounds for
 * individual numbers. Each getter returns a constant or builds a new constraint on each read.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_09_324_DFP_2011 : ValueDescriptions
    {
        public Info_09_324_DFP_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The character set adds both ',' and '-' to the digits; any other character, such
                // as a space, fails this check. The minimum of 11 means a short value, for example
                // "1,2", fails on length.
                return new CharacterConstraints(11, 1188,
                    new NumericSpecial(new byte[] { (byte)',', (byte)'-' }));
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value type is PositiveInteger, and the detailed test is left to a Complex
                // object built with no arguments.
                return new ValueConstraints(eValueType.PositiveInteger,
                    new Complex());
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "DFP";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                // Optional, like DFC; of the three field-324 subfields shown here, only DIT is
                // Mandatory.
                return eCondition.Optional;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "Distinctive Features Polygon";
            }
        }

        // OVERRIDE ValueDescriptions.FieldNumber
        public override uint FieldNumber
        {
            get
            {
                return 324;
            }
        }

        // OVERRIDE ValueDescriptions.RecordType
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
