/*
 * Describes the PYC subfield of field 323 in record type 9 for the 2011 rules, with the same
 * character set, length limit and range as PXC. A value may be up to five characters of digits and
 * the minus sign, and it must be an integer between -9999 and 10000 inclusive. The getters hold no
 * state; each read returns a constant or a new constraint object.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_09_323_PYC_2011 : ValueDescriptions
    {
        public Info_09_323_PYC_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Up to five digits, with the minus sign allowed. "-9999" and "10000" are both
                // exactly five characters, so both ends of the range fit.
                return new CharacterConstraints(1, 5,
                    new NumericSpecial(new byte[] { (byte)'-' }));
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // At the upper end, "10000" passes both checks, while "10001" fits in five
                // characters but lies outside this range; at the lower end, "-9999" passes and
                // "-10000" fails on length first.
                return new ValueConstraints(eValueType.Integer,
                    new InclusiveRange("-9999", "10000", true));
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "PYC";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, matching the X coordinate subfield PXC.
                return eCondition.Mandatory;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "Y Coordinate";
            }
        }

        // OVERRIDE ValueDescriptions.FieldNumber
        public override uint FieldNumber
        {
            get
            {
                return 323;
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
